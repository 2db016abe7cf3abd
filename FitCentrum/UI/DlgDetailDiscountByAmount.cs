/*
 * Edits one amount-based discount. SetDialogItem copies the entity's lower bound, upper bound and
 * percentage into three numeric boxes. getDialogItem writes the boxes back into the same entity,
 * converting between double and decimal in each direction.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail slevy podle výše vkladu.
    /// </summary>
    public class DlgDetailDiscountByAmount : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public NumericUpDown nudAmountFrom;
        private Label label2;
        public NumericUpDown nudAmountTo;
        private Label label3;
        public NumericUpDown nudDiscount;

        public DlgDetailDiscountByAmount()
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
            this.nudAmountFrom = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudAmountTo = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudDiscount = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Vklad od";
            // 
            // nudAmountFrom
            // 
            this.nudAmountFrom.Location = new System.Drawing.Point(130, 106);
            this.nudAmountFrom.Name = "nudAmountFrom";
            this.nudAmountFrom.DecimalPlaces = 2;
            this.nudAmountFrom.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudAmountFrom.Size = new System.Drawing.Size(120, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Vklad do";
            // 
            // nudAmountTo
            // 
            this.nudAmountTo.Location = new System.Drawing.Point(130, 136);
            this.nudAmountTo.Name = "nudAmountTo";
            this.nudAmountTo.DecimalPlaces = 2;
            this.nudAmountTo.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudAmountTo.Size = new System.Drawing.Size(120, 20);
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
            this.nudAmountFrom.TabIndex = 2;
            this.nudAmountTo.TabIndex = 4;
            this.nudDiscount.TabIndex = 6;
            // 
            // DlgDetailDiscountByAmount
            // 
            this.ClientSize = new System.Drawing.Size(420, 206);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudAmountFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudAmountTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudDiscount);
            this.Name = "DlgDetailDiscountByAmount";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.nudAmountFrom, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.nudAmountTo, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.nudDiscount, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            DiscountByAmount discount = (DiscountByAmount)this.entityItem;
            // Setting Value outside Minimum (0) to Maximum (99999999) throws
            // ArgumentOutOfRangeException, so a negative or larger stored amount fails here before
            // the dialog shows.
            nudAmountFrom.Value = (decimal)discount.AmountFrom;
            nudAmountTo.Value = (decimal)discount.AmountTo;
            // Maximum is 100, so a stored Discount of 120 throws here; the box shows two decimals.
            nudDiscount.Value = (decimal)discount.Discount;
        }

        public override void getDialogItem()
        {
            DiscountByAmount discount = (DiscountByAmount)this.entityItem;
            discount.AmountFrom = (double)nudAmountFrom.Value;
            discount.AmountTo = (double)nudAmountTo.Value;
            discount.Discount = (double)nudDiscount.Value;
        }
    }
}
