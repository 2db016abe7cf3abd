/*
 * Edits a discount that ties an activity time range to a customer type, with a percentage from 0
 * to 100 at two decimals. Both drop-down lists are loaded from the shared singleton lists each
 * time the dialog is filled. cb_Validating marks any list left without a selection, and the base
 * OK handler then refuses to close, so getDialogItem never receives a null choice through OK.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail slevy pro typ zákazníka v časovém pásmu aktivity.
    /// </summary>
    public class DlgDetailCustomerTypeDiscount : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public ComboBox cbActivityTimeRange;
        private Label label2;
        public ComboBox cbCustomerType;
        private Label label3;
        public NumericUpDown nudDiscount;

        public DlgDetailCustomerTypeDiscount()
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
            this.cbActivityTimeRange = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCustomerType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudDiscount = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Časové pásmo";
            // 
            // cbActivityTimeRange
            // 
            this.cbActivityTimeRange.Location = new System.Drawing.Point(130, 106);
            this.cbActivityTimeRange.Name = "cbActivityTimeRange";
            this.cbActivityTimeRange.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Validating);
            this.cbActivityTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivityTimeRange.Size = new System.Drawing.Size(260, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Typ zákazníka";
            // 
            // cbCustomerType
            // 
            this.cbCustomerType.Location = new System.Drawing.Point(130, 136);
            this.cbCustomerType.Name = "cbCustomerType";
            this.cbCustomerType.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Validating);
            this.cbCustomerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerType.Size = new System.Drawing.Size(260, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Text = "Sleva (%)";
            // 
            // nudDiscount
            // 
            this.nudDiscount.Location = new System.Drawing.Point(130, 166);
            this.nudDiscount.Name = "nudDiscount";
            this.nudDiscount.DecimalPlaces = 2;
            this.nudDiscount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudDiscount.Size = new System.Drawing.Size(120, 20);
            this.cbActivityTimeRange.TabIndex = 2;
            this.cbCustomerType.TabIndex = 4;
            this.nudDiscount.TabIndex = 6;
            // 
            // DlgDetailCustomerTypeDiscount
            // 
            this.ClientSize = new System.Drawing.Size(420, 206);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbActivityTimeRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCustomerType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudDiscount);
            this.Name = "DlgDetailCustomerTypeDiscount";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbActivityTimeRange, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cbCustomerType, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.nudDiscount, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            CustomerTypeDiscount discount = (CustomerTypeDiscount)this.entityItem;
            // Clearing first keeps the lists from duplicating their entries if SetDialogItem is
            // called more than once.
            cbActivityTimeRange.Items.Clear();
            cbActivityTimeRange.Items.AddRange(SingleActivityTimeRangeList.Instance.ListActivityTimeRange.ToArray());
            cbCustomerType.Items.Clear();
            cbCustomerType.Items.AddRange(SingleCustomerTypeList.Instance.ListCustomerType.ToArray());
            // A new discount starts with nothing selected, so the user must choose. For an
            // existing discount, the stored object is selected only if it is found among the items
            // just loaded.
            cbActivityTimeRange.SelectedItem = discount.IsNew ? null : discount.ActivityTimeRange_;
            cbCustomerType.SelectedItem = discount.IsNew ? null : discount.CustomerType_;
            // A stored discount outside 0–100 makes setting Value throw
            // ArgumentOutOfRangeException.
            nudDiscount.Value = (decimal)discount.Discount;
        }

        public override void getDialogItem()
        {
            CustomerTypeDiscount discount = (CustomerTypeDiscount)this.entityItem;
            // The selection is used as it stands; validation before OK has already refused a null
            // selection.
            discount.ActivityTimeRange_ = (ActivityTimeRange)cbActivityTimeRange.SelectedItem;
            discount.CustomerType_ = (CustomerType)cbCustomerType.SelectedItem;
            discount.Discount = (double)nudDiscount.Value;
        }

        /// <summary>
        /// Pásmo i typ zákazníka musí být vybrány.
        /// </summary>
        private void cb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty string clears the mark, and HasError treats that as valid; e.Cancel is left
            // unset, so focus can still leave an empty list.
            errorProvider.SetError((Control)sender, ((ComboBox)sender).SelectedItem == null ? "Není vybráno" : "");
        }
    }
}
