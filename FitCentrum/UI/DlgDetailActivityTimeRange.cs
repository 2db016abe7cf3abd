/*
 * Edits one activity time range: a start time, an end time and a price with two decimals from 0 to
 * 999999. The times are shown in time-only pickers and stored as times of day on the entity. The
 * activity id does not come from the entity; it is taken from ActivityID whenever the dialog
 * writes back.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail of one time range (from, to, price) of the activity ActivityID.
    /// </summary>
    public class DlgDetailActivityTimeRange : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        public DateTimePicker dtpTimeFrom;
        public DateTimePicker dtpTimeTo;
        public NumericUpDown nudPrice;

        private int activityID;
        /// <summary>
        /// Never read by SetDialogItem, but getDialogItem always writes it into the range, so the
        /// caller sets it before the dialog is confirmed.
        /// </summary>
        public int ActivityID
        {
            get { return activityID; }
            set { activityID = value; }
        }

        public DlgDetailActivityTimeRange()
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTimeTo = new System.Windows.Forms.DateTimePicker();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 112);
            this.label1.Name = "label1";
            this.label1.Text = "Čas od";
            // 
            // dtpTimeFrom
            // 
            this.dtpTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeFrom.Location = new System.Drawing.Point(110, 109);
            this.dtpTimeFrom.Name = "dtpTimeFrom";
            this.dtpTimeFrom.ShowUpDown = true;
            this.dtpTimeFrom.Size = new System.Drawing.Size(120, 20);
            this.dtpTimeFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 142);
            this.label2.Name = "label2";
            this.label2.Text = "Čas do";
            // 
            // dtpTimeTo
            // 
            this.dtpTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeTo.Location = new System.Drawing.Point(110, 139);
            this.dtpTimeTo.Name = "dtpTimeTo";
            this.dtpTimeTo.ShowUpDown = true;
            this.dtpTimeTo.Size = new System.Drawing.Size(120, 20);
            this.dtpTimeTo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 172);
            this.label3.Name = "label3";
            this.label3.Text = "Cena aktivity";
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Location = new System.Drawing.Point(110, 169);
            this.nudPrice.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(120, 20);
            this.nudPrice.TabIndex = 3;
            // 
            // DlgDetailActivityTimeRange
            // 
            this.ClientSize = new System.Drawing.Size(420, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTimeFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpTimeTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudPrice);
            this.Name = "DlgDetailActivityTimeRange";
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override void SetDialogItem()
        {
            ActivityTimeRange range = (ActivityTimeRange)this.entityItem;
            // The picker needs a full DateTime, so the stored time is added to today's date; for
            // example, 08:30 becomes today at 08:30.
            dtpTimeFrom.Value = DateTime.Today + range.TimeFrom;
            dtpTimeTo.Value = DateTime.Today + range.TimeTo;
            // A price outside 0–999999 makes setting Value throw ArgumentOutOfRangeException.
            nudPrice.Value = (decimal)range.ActivityPrice;
        }

        public override void getDialogItem()
        {
            ActivityTimeRange range = (ActivityTimeRange)this.entityItem;
            range.ActivityID = ActivityID;
            // TimeOfDay drops the date part and keeps only the time that was picked.
            range.TimeFrom = dtpTimeFrom.Value.TimeOfDay;
            range.TimeTo = dtpTimeTo.Value.TimeOfDay;
            range.ActivityPrice = (double)nudPrice.Value;
        }
    }
}
