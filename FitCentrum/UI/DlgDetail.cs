/*
 * Base detail dialog: a docked top panel holds the save and cancel buttons, and subclasses place
 * their fields below it at y ≥ 106. A subclass casts entityItem to its own entity type, fills its
 * controls from it in SetDialogItem and writes them back in getDialogItem. bOK_Click calls
 * getDialogItem only after validation leaves no errorProvider mark. Cancel closes through its
 * DialogResult and never calls getDialogItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Base of the detail dialogs: the top panel holds OK and Cancel, the subclass shows
    /// entityItem below it (SetDialogItem) and writes it back (getDialogItem) on OK.
    /// </summary>
    public class DlgDetail : Form
    {
        private System.ComponentModel.IContainer components;
        public ErrorProvider errorProvider;
        /// <summary>
        /// Must hold the subclass's entity type before SetDialogItem or OK runs, since every
        /// override casts it directly.
        /// </summary>
        public StoreableEntity entityItem;
        private Panel panelButtons;
        private Button bOK;
        private Button bCancel;

        public DlgDetail()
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
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.bOK);
            this.panelButtons.Controls.Add(this.bCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(420, 90);
            this.panelButtons.TabIndex = 0;
            // 
            // bOK
            // 
            this.bOK.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.bOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bOK.Location = new System.Drawing.Point(12, 20);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(170, 46);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "Uložit";
            this.bOK.UseVisualStyleBackColor = false;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bCancel.Location = new System.Drawing.Point(200, 20);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(150, 46);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Zrušit";
            this.bCancel.UseVisualStyleBackColor = false;
            // 
            // DlgDetail
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(420, 275);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Naplní ovládací prvky z entityItem.
        /// </summary>
        public virtual void SetDialogItem()
        {
        }

        /// <summary>
        /// Zapíše ovládací prvky do entityItem.
        /// </summary>
        public virtual void getDialogItem()
        {
        }

        /// <summary>
        /// A control marked by errorProvider keeps the dialog open.
        /// </summary>
        private bool HasError(Control parent)
        {
            // The loop runs over a copy of the children, so marks added while GetError is called
            // cannot change the collection being iterated.
            Control[] children = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            foreach (Control control in children)
            {
                // Mono's ErrorProvider puts its marks among the controls as it is asked.
                if (control.GetType().DeclaringType != typeof(ErrorProvider) && (errorProvider.GetError(control) != "" || HasError(control)))
                    return true;
            }
            return false;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // This raises Validating on the child controls, so handlers such as cb_Validating set
            // or clear their marks before they are read.
            ValidateChildren();
            // A single marked control at any depth keeps the dialog open, and nothing is written
            // to entityItem.
            if (HasError(this))
                return;
            getDialogItem();
            // Setting DialogResult closes a modal dialog with OK, after the entity has been
            // updated.
            DialogResult = DialogResult.OK;
        }
    }
}
