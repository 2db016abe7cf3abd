/*
 * Dialog for buying a pass limited by dates or a card limited by entry count, for one activity.
 * The bool constructor enables one kind of limit, fills the activity list and sets defaults: one
 * month ahead, 10 entries and payment from the account.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Nákup permanentky (od - do) nebo kontovky (počet vstupů) na aktivitu, z účtu nebo v hotovosti.
    /// </summary>
    public class DlgNakup : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public ComboBox cbActivity;
        private Label label2;
        public DateTimePicker dtpFrom;
        private Label label3;
        public DateTimePicker dtpTo;
        private Label label4;
        public NumericUpDown nudCount;
        private Label label5;
        public NumericUpDown nudPrice;
        public RadioButton rbAccount;
        public RadioButton rbCash;

        public DlgNakup()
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
            this.cbActivity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.rbAccount = new System.Windows.Forms.RadioButton();
            this.rbCash = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Aktivita";
            // 
            // cbActivity
            // 
            this.cbActivity.Location = new System.Drawing.Point(130, 106);
            this.cbActivity.Name = "cbActivity";
            this.cbActivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivity.Size = new System.Drawing.Size(260, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Platnost od";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(130, 136);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Size = new System.Drawing.Size(120, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Text = "Platnost do";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(130, 166);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Size = new System.Drawing.Size(120, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 199);
            this.label4.Name = "label4";
            this.label4.Text = "Počet vstupů";
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(130, 196);
            this.nudCount.Name = "nudCount";
            this.nudCount.DecimalPlaces = 0;
            this.nudCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudCount.Size = new System.Drawing.Size(120, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 229);
            this.label5.Name = "label5";
            this.label5.Text = "Cena";
            // 
            // nudPrice
            // 
            this.nudPrice.Location = new System.Drawing.Point(130, 226);
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudPrice.Size = new System.Drawing.Size(120, 20);
            // 
            // rbAccount
            // 
            this.rbAccount.Location = new System.Drawing.Point(130, 256);
            this.rbAccount.Name = "rbAccount";
            this.rbAccount.AutoSize = true;
            this.rbAccount.Text = "Z účtu";
            // 
            // rbCash
            // 
            this.rbCash.Location = new System.Drawing.Point(230, 256);
            this.rbCash.Name = "rbCash";
            this.rbCash.AutoSize = true;
            this.rbCash.Text = "Hotově";
            this.cbActivity.TabIndex = 2;
            this.dtpFrom.TabIndex = 4;
            this.dtpTo.TabIndex = 6;
            this.nudCount.TabIndex = 8;
            this.nudPrice.TabIndex = 10;
            this.rbAccount.TabIndex = 11;
            this.rbCash.TabIndex = 12;
            // 
            // DlgNakup
            // 
            this.ClientSize = new System.Drawing.Size(420, 296);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbActivity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudPrice);
            this.Controls.Add(this.rbAccount);
            this.Controls.Add(this.rbCash);
            this.Name = "DlgNakup";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbActivity, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dtpFrom, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dtpTo, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.nudCount, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.nudPrice, 0);
            this.Controls.SetChildIndex(this.rbAccount, 0);
            this.Controls.SetChildIndex(this.rbCash, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DlgNakup(bool kontovka)
            : this()
        {
            Text = kontovka ? "Nákup kontovky" : "Nákup permanentky";
            // True disables both date pickers and enables the count, and false does the reverse,
            // so only one limit is editable.
            dtpFrom.Enabled = dtpTo.Enabled = !kontovka;
            nudCount.Enabled = kontovka;
            cbActivity.Items.AddRange(SingleActivityList.Instance.ListActivity.ToArray());
            // Index 0 requires at least one activity; with an empty list this assignment throws
            // ArgumentOutOfRangeException.
            cbActivity.SelectedIndex = 0;
            // AddMonths keeps the day of the month but clips it to the month's end, so the 31st
            // becomes the last day of the next month.
            dtpTo.Value = DateTime.Today.AddMonths(1);
            nudCount.Value = 10;
            // Both radio buttons share one parent, so checking this one clears rbCash.
            rbAccount.Checked = true;
        }
    }
}
