/*
 * Edits a payment template: a drop-down of formular types picks the template's source, alongside
 * description, price and VAT percentage. SetDialogItem rebuilds the drop-down from the shared
 * SingleFormularTypeList before selecting the current type. getDialogItem stores the chosen type's
 * EntityID back as TemplateSourceId.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail prodejní aktivity (šablony platby).
    /// </summary>
    public class DlgDetailPaymentTemplate : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public ComboBox cbFormularType;
        private Label label2;
        public TextBox tbDescription;
        private Label label3;
        public NumericUpDown nudPrice;
        private Label label4;
        public NumericUpDown nudDph;

        public DlgDetailPaymentTemplate()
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
            this.cbFormularType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudDph = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Formulář";
            // 
            // cbFormularType
            // 
            this.cbFormularType.Location = new System.Drawing.Point(130, 106);
            this.cbFormularType.Name = "cbFormularType";
            this.cbFormularType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormularType.Size = new System.Drawing.Size(260, 20);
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
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 199);
            this.label4.Name = "label4";
            this.label4.Text = "DPH (%)";
            // 
            // nudDph
            // 
            this.nudDph.Location = new System.Drawing.Point(130, 196);
            this.nudDph.Name = "nudDph";
            this.nudDph.DecimalPlaces = 2;
            this.nudDph.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudDph.Size = new System.Drawing.Size(120, 20);
            this.cbFormularType.TabIndex = 2;
            this.tbDescription.TabIndex = 4;
            this.nudPrice.TabIndex = 6;
            this.nudDph.TabIndex = 8;
            // 
            // DlgDetailPaymentTemplate
            // 
            this.ClientSize = new System.Drawing.Size(420, 236);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbFormularType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudPrice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudDph);
            this.Name = "DlgDetailPaymentTemplate";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbFormularType, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbDescription, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.nudPrice, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.nudDph, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            PaymentTemplate template = (PaymentTemplate)this.entityItem;
            // Clearing first keeps repeated calls from adding the whole list again.
            cbFormularType.Items.Clear();
            cbFormularType.Items.AddRange(SingleFormularTypeList.Instance.ListFormularType.ToArray());
            // Selection succeeds only if the lookup result equals one of the items just added;
            // otherwise the DropDownList shows nothing selected.
            cbFormularType.SelectedItem = SingleFormularTypeList.Instance[template.TemplateSourceId];
            tbDescription.Text = template.Description;
            nudPrice.Value = (decimal)template.Price;
            // VAT is limited to 0–100 percent with two decimals.
            nudDph.Value = (decimal)template.Dph;
        }

        public override void getDialogItem()
        {
            PaymentTemplate template = (PaymentTemplate)this.entityItem;
            // The chosen item's EntityID, not its position in the list, is what gets stored.
            template.TemplateSourceId = ((FormularType)cbFormularType.SelectedItem).EntityID;
            template.Description = tbDescription.Text;
            template.Price = (double)nudPrice.Value;
            template.Dph = (double)nudDph.Value;
        }
    }
}
