/*
 * Shows a program parameter's name and description as read-only labels and lets only its value be
 * edited in a text box. getDialogItem writes back just that value, so this dialog never changes
 * the name or description.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail parametru programu: mění se jen hodnota.
    /// </summary>
    public class DlgDetailParameter : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        /// <summary>
        /// Labels rather than text boxes, so the name and description cannot be typed into here.
        /// </summary>
        public Label lValueName;
        private Label label2;
        public Label lValueDescription;
        private Label label3;
        public TextBox tbValue;

        public DlgDetailParameter()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lValueName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lValueDescription = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Název";
            // 
            // lValueName
            // 
            this.lValueName.Location = new System.Drawing.Point(130, 106);
            this.lValueName.Name = "lValueName";
            this.lValueName.AutoSize = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Popis";
            // 
            // lValueDescription
            // 
            this.lValueDescription.Location = new System.Drawing.Point(130, 136);
            this.lValueDescription.Name = "lValueDescription";
            this.lValueDescription.AutoSize = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Text = "Hodnota";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(130, 166);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(260, 20);
            this.lValueName.TabIndex = 2;
            this.lValueDescription.TabIndex = 4;
            this.tbValue.TabIndex = 6;
            // 
            // DlgDetailParameter
            // 
            this.ClientSize = new System.Drawing.Size(420, 206);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lValueName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lValueDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbValue);
            this.Name = "DlgDetailParameter";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lValueName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lValueDescription, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tbValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            Parameter parameter = (Parameter)this.entityItem;
            lValueName.Text = parameter.ValueName;
            lValueDescription.Text = parameter.ValueDescription;
            // The value is held as text, so any string typed is stored without parsing.
            tbValue.Text = parameter.ValueValue;
        }

        public override void getDialogItem()
        {
            ((Parameter)this.entityItem).ValueValue = tbValue.Text;
        }
    }
}
