/*
 * Edits one food item: name and description pass as text, and the price passes through a
 * two-decimal numeric box, with SetDialogItem filling the controls from the entity and
 * getDialogItem copying them back.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail nabízeného jídla.
    /// </summary>
    public class DlgDetailFood : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public TextBox tbName;
        private Label label2;
        public TextBox tbDescription;
        private Label label3;
        public NumericUpDown nudPrice;

        public DlgDetailFood()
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
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Název";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(130, 106);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(260, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Popis";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(130, 136);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(260, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Text = "Cena";
            // 
            // nudPrice
            // 
            this.nudPrice.Location = new System.Drawing.Point(130, 166);
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudPrice.Size = new System.Drawing.Size(120, 20);
            this.tbName.TabIndex = 2;
            this.tbDescription.TabIndex = 4;
            this.nudPrice.TabIndex = 6;
            // 
            // DlgDetailFood
            // 
            this.ClientSize = new System.Drawing.Size(420, 206);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudPrice);
            this.Name = "DlgDetailFood";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tbName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbDescription, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.nudPrice, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            // The cast requires entityItem to be a Food; any other type throws
            // InvalidCastException.
            Food food = (Food)this.entityItem;
            tbName.Text = food.Name;
            tbDescription.Text = food.Description;
            // Price must lie between 0 and 999999 or setting Value throws; the box shows two
            // decimals, so 12.5 appears as 12.50.
            nudPrice.Value = (decimal)food.Price;
        }

        public override void getDialogItem()
        {
            Food food = (Food)this.entityItem;
            food.Name = tbName.Text;
            food.Description = tbDescription.Text;
            food.Price = (double)nudPrice.Value;
        }
    }
}
