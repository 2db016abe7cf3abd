/*
 * Edits one ActivityDiscount record for a customer through three payment modes picked by radio
 * buttons: a percentage discount, a prepaid block of visits, or a pass valid between two dates.
 * SetDialogItem loads the inherited entityItem into the controls, and getDialogItem writes the
 * chosen mode back while nulling the fields of the other modes. The CheckedChanged handlers enable
 * only the inputs of the checked mode and clear old error marks. The Validating handlers mark bad
 * numbers through the inherited errorProvider. The public customer field supplies the customer ID
 * written on save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FitCentrum.Core;
using Scimore.Data;

namespace FitCentrum.UI
{
    /// <summary>
    /// DlgDetail supplies entityItem and errorProvider, and it defines the SetDialogItem and
    /// getDialogItem overrides used here.
    /// </summary>
    public class DlgDetailActivityDiscount : DlgDetail
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbDiscount;
		private System.Windows.Forms.DateTimePicker dtpPermanentkaTo;
		private System.Windows.Forms.RadioButton rbDiscount;
		private System.Windows.Forms.RadioButton rbPermanent;
		private System.Windows.Forms.ComboBox cbActivity;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dtpPermanentkaFrom;
		private Label label1;
		private Label label3;
        /// <summary>
        /// Read only in getDialogItem, where its EntityID becomes the record's CustomerID.
        /// </summary>
        public Customer customer;
        private RadioButton rbKontovka;
        private TextBox tbCount;
        private TextBox tbPass;
        private Label label4;
        private Label label5;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, so the component container is
			// released then, while the base class always runs its own cleanup.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tbDiscount = new System.Windows.Forms.TextBox();
            this.dtpPermanentkaTo = new System.Windows.Forms.DateTimePicker();
            this.rbDiscount = new System.Windows.Forms.RadioButton();
            this.rbPermanent = new System.Windows.Forms.RadioButton();
            this.cbActivity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpPermanentkaFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbKontovka = new System.Windows.Forms.RadioButton();
            this.tbCount = new System.Windows.Forms.TextBox();
            this.tbPass = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbDiscount
            // 
            this.tbDiscount.Location = new System.Drawing.Point(28, 178);
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(114, 20);
            this.tbDiscount.TabIndex = 2;
            this.tbDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.tbDiscount_Validating);
            // 
            // dtpPermanentkaTo
            // 
            this.dtpPermanentkaTo.Location = new System.Drawing.Point(227, 208);
            this.dtpPermanentkaTo.Name = "dtpPermanentkaTo";
            this.dtpPermanentkaTo.Size = new System.Drawing.Size(166, 20);
            this.dtpPermanentkaTo.TabIndex = 7;
            // 
            // rbDiscount
            // 
            this.rbDiscount.AutoSize = true;
            this.rbDiscount.Location = new System.Drawing.Point(28, 155);
            this.rbDiscount.Name = "rbDiscount";
            this.rbDiscount.Size = new System.Drawing.Size(114, 17);
            this.rbDiscount.TabIndex = 1;
            this.rbDiscount.TabStop = true;
            this.rbDiscount.Text = "Procentuální sleva";
            this.rbDiscount.UseVisualStyleBackColor = true;
            this.rbDiscount.CheckedChanged += new System.EventHandler(this.rbDiscount_CheckedChanged);
            // 
            // rbPermanent
            // 
            this.rbPermanent.AutoSize = true;
            this.rbPermanent.Location = new System.Drawing.Point(227, 155);
            this.rbPermanent.Name = "rbPermanent";
            this.rbPermanent.Size = new System.Drawing.Size(88, 17);
            this.rbPermanent.TabIndex = 5;
            this.rbPermanent.TabStop = true;
            this.rbPermanent.Text = "Permanentka";
            this.rbPermanent.UseVisualStyleBackColor = true;
            this.rbPermanent.CheckedChanged += new System.EventHandler(this.rbPermanent_CheckedChanged);
            // 
            // cbActivity
            // 
            this.cbActivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivity.FormattingEnabled = true;
            this.cbActivity.Location = new System.Drawing.Point(73, 109);
            this.cbActivity.Name = "cbActivity";
            this.cbActivity.Size = new System.Drawing.Size(320, 21);
            this.cbActivity.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Aktivita";
            // 
            // dtpPermanentkaFrom
            // 
            this.dtpPermanentkaFrom.Location = new System.Drawing.Point(227, 178);
            this.dtpPermanentkaFrom.Name = "dtpPermanentkaFrom";
            this.dtpPermanentkaFrom.Size = new System.Drawing.Size(166, 20);
            this.dtpPermanentkaFrom.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(202, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "od";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(202, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "do";
            // 
            // rbKontovka
            // 
            this.rbKontovka.AutoSize = true;
            this.rbKontovka.Location = new System.Drawing.Point(28, 204);
            this.rbKontovka.Name = "rbKontovka";
            this.rbKontovka.Size = new System.Drawing.Size(71, 17);
            this.rbKontovka.TabIndex = 3;
            this.rbKontovka.TabStop = true;
            this.rbKontovka.Text = "Kontovka";
            this.rbKontovka.UseVisualStyleBackColor = true;
            this.rbKontovka.CheckedChanged += new System.EventHandler(this.rbKontovka_CheckedChanged);
            // 
            // tbCount
            // 
            this.tbCount.Location = new System.Drawing.Point(90, 227);
            this.tbCount.Name = "tbCount";
            this.tbCount.Size = new System.Drawing.Size(52, 20);
            this.tbCount.TabIndex = 4;
            this.tbCount.Validating += new System.ComponentModel.CancelEventHandler(this.tbCount_Validating);
            // 
            // tbPass
            // 
            this.tbPass.Location = new System.Drawing.Point(28, 227);
            this.tbPass.Name = "tbPass";
            this.tbPass.Size = new System.Drawing.Size(52, 20);
            this.tbPass.TabIndex = 12;
            this.tbPass.Validating += new System.ComponentModel.CancelEventHandler(this.tbPass_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "čerpáno";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(97, 250);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "placeno";
            // 
            // DlgDetailActivityDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(420, 275);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPass);
            this.Controls.Add(this.tbCount);
            this.Controls.Add(this.rbKontovka);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpPermanentkaFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbActivity);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbPermanent);
            this.Controls.Add(this.rbDiscount);
            this.Controls.Add(this.dtpPermanentkaTo);
            this.Controls.Add(this.tbDiscount);
            this.Name = "DlgDetailActivityDiscount";
            this.Controls.SetChildIndex(this.tbDiscount, 0);
            this.Controls.SetChildIndex(this.dtpPermanentkaTo, 0);
            this.Controls.SetChildIndex(this.rbDiscount, 0);
            this.Controls.SetChildIndex(this.rbPermanent, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbActivity, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dtpPermanentkaFrom, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.rbKontovka, 0);
            this.Controls.SetChildIndex(this.tbCount, 0);
            this.Controls.SetChildIndex(this.tbPass, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public DlgDetailActivityDiscount()
		{
			// No radio button is checked after this, so every input stays enabled until
			// SetDialogItem checks one.
			InitializeComponent();
		}

        public override void SetDialogItem()
        {
            ActivityDiscount aD = (ActivityDiscount)entityItem;

            // Clearing first keeps repeated calls on the same dialog from adding the activities
            // twice.
            cbActivity.Items.Clear();
            cbActivity.Items.AddRange(SingleActivityList.Instance.ListActivity.ToArray());

            if (aD.IsNew)
            {
                cbActivity.Enabled = true;
                // An empty activity list makes this throw, because index 0 does not exist.
                cbActivity.SelectedIndex = 0;
            }
            else 
            {
                // An existing record keeps its activity. It is reselected by matching its ToString
                // text in the list.
                cbActivity.Enabled = false;
                cbActivity.Text = aD.Activity.ToString();
            }

            // The payment mode is picked by which field is filled, in this order: a non-null
            // Discount means a percentage, then a non-null PrepaidCount means a prepaid block of
            // visits, and anything else is a pass. getDialogItem nulls the other modes' fields so
            // that only one of these holds.
            if (aD.Discount != null)
            {
                // Setting Checked raises this button's CheckedChanged, and that handler enables
                // tbDiscount and disables the other mode's inputs.
                rbDiscount.Checked = true;
                tbDiscount.Text = aD.Discount.ToString();
                dtpPermanentkaFrom.Text = "";
                dtpPermanentkaTo.Text = "";
                tbPass.Text = "";
                tbCount.Text = "";
            }
            else if (aD.PrepaidCount != null)
            {
                rbKontovka.Checked = true;
                tbDiscount.Text = "";
                dtpPermanentkaFrom.Text = "";
                dtpPermanentkaTo.Text = "";
                tbPass.Text = aD.PrepaidPass.ToString();
                tbCount.Text = aD.PrepaidCount.ToString();
            }
            else
            {
                rbPermanent.Checked = true;
                tbDiscount.Text = "";
                // A missing start date falls back to today.
                dtpPermanentkaFrom.Value = (aD.PrepaidPermanentFromDate != null) ? (DateTime)aD.PrepaidPermanentFromDate : System.DateTime.Today;
                // A pass with no stored end date defaults to 30 days after today.
                dtpPermanentkaTo.Value = (aD.PrepaidPermanentToDate != null) ? (DateTime)aD.PrepaidPermanentToDate : System.DateTime.Today.Add(new TimeSpan(30, 0, 0, 0));
                tbPass.Text = "";
                tbCount.Text = "";
            }
        }

        /// <summary>
        /// Each branch sets every field of the modes that are not chosen to null, so
        /// SetDialogItem's null-order test reads the same mode back next time.
        /// </summary>
        public override void getDialogItem()
        {
            ActivityDiscount aD = (ActivityDiscount)entityItem;

            if (rbDiscount.Checked)
            {
                // int.Parse throws on empty or non-numeric text. Nothing here stops that, because
                // the Validating handlers only show an error mark.
                aD.Discount = int.Parse(tbDiscount.Text);
                aD.PrepaidPermanentFromDate = null;
                aD.PrepaidPermanentToDate = null;
                aD.PrepaidPass = null;
                aD.PrepaidCount = null;
            }
            else if (rbKontovka.Checked)
            {
                aD.Discount = null;
                aD.PrepaidPermanentFromDate = null;
                aD.PrepaidPermanentToDate = null;
                // PrepaidPass holds the used count and PrepaidCount the paid count, matching the
                // labels under the two boxes.
                aD.PrepaidPass = int.Parse(tbPass.Text);
                // If tbCount fails to parse, aD already holds the nulled fields and the new
                // PrepaidPass from the lines above.
                aD.PrepaidCount = int.Parse(tbCount.Text);            
            }
            else
            {
                aD.Discount = null;
                // The stored dates come straight from the pickers, including whatever time of day
                // their Value carries.
                aD.PrepaidPermanentFromDate = dtpPermanentkaFrom.Value;
                aD.PrepaidPermanentToDate = dtpPermanentkaTo.Value;
                aD.PrepaidPass = null;
                aD.PrepaidCount = null;
            }

            // With the combo disabled for an existing record, SelectedItem is the list entry whose
            // text matched in SetDialogItem.
            aD.Activity = (Activity)cbActivity.SelectedItem;
            // customer must be set before this runs, or this throws NullReferenceException.
            aD.CustomerID = customer.EntityID;
        }

        private void rbDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that is being unchecked, so only the newly
            // checked one updates the controls.
            if (rbDiscount.Checked)
            {
                // Error marks left by the previous mode would otherwise stay on fields that are
                // now disabled.
                errorProvider.Clear();

                tbDiscount.Enabled = true;
                dtpPermanentkaFrom.Enabled = false;
                dtpPermanentkaTo.Enabled = false;
                tbCount.Enabled = false;
                tbPass.Enabled = false;
            }
        }

        /// <summary>
        /// Enables only the two date pickers. Unlike the other modes, this one has no Validating
        /// handler.
        /// </summary>
        private void rbPermanent_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPermanent.Checked)
            {
                errorProvider.Clear();

                tbDiscount.Enabled = false;
                dtpPermanentkaFrom.Enabled = true;
                dtpPermanentkaTo.Enabled = true;
                tbCount.Enabled = false;
                tbPass.Enabled = false;
            }
        }

        /// <summary>
        /// Enables both count boxes, which tbPass_Validating and tbCount_Validating check only
        /// while this button is checked.
        /// </summary>
        private void rbKontovka_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKontovka.Checked)
            {
                errorProvider.Clear();

                tbDiscount.Enabled = false;
                dtpPermanentkaFrom.Enabled = false;
                dtpPermanentkaTo.Enabled = false;
                tbCount.Enabled = true;
                tbPass.Enabled = true;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box. e.Cancel is never set, so focus moves on even when the
        /// value is marked wrong.
        /// </summary>
        private void tbDiscount_Validating(object sender, CancelEventArgs e)
        {
            // Fields that belong to a mode that is not selected are not checked, so leaving them
            // empty shows no error.
            if (!rbDiscount.Checked)
                return;

            int i;

            // Zero and any positive whole number are accepted. Negative numbers and text that is
            // not a number are marked as errors.
            if (tbDiscount.Text == "" ||
                !int.TryParse(tbDiscount.Text, out i) ||
                i < 0)
            {
                errorProvider.SetError(tbDiscount, "Špatně zadaná procentuální sleva");                
            }
            else
            {
                // An empty message removes the error mark from tbDiscount.
                errorProvider.SetError(tbDiscount, "");
            }
        }

        /// <summary>
        /// Uses the same test as tbDiscount_Validating. For example, "-3" parses to -3 and fails
        /// the i &lt; 0 check, while "0" passes.
        /// </summary>
        private void tbPass_Validating(object sender, CancelEventArgs e)
        {
            if (!rbKontovka.Checked)
                return;

            int i;

            if (tbPass.Text == "" ||
                !int.TryParse(tbPass.Text, out i) ||
                i < 0)
            {
                errorProvider.SetError(tbPass, "Špatně zadán počet čerpaných jednotek kontovky");
            }
            else
            {
                // Clears only tbPass's mark, so an error on tbCount stays shown.
                errorProvider.SetError(tbPass, "");
            }
        }

        /// <summary>
        /// Checks the paid count with the same empty, non-numeric and negative test as tbPass.
        /// </summary>
        private void tbCount_Validating(object sender, CancelEventArgs e)
        {
            if (!rbKontovka.Checked)
                return;

            int i;

            if (tbCount.Text == "" ||
                !int.TryParse(tbCount.Text, out i) ||
                i < 0)
            {
                errorProvider.SetError(tbCount, "Špatně zadán počet předplacených jednotek kontovky");
            }
            else
            {
                errorProvider.SetError(tbCount, "");
            }
        }     
	}
}
