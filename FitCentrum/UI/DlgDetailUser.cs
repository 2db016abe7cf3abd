/*
 * Edits a user account's login, contact data and note, and gives access to that user's rights.
 * SetDialogItem fills seven text boxes and enables the four rights buttons only for a user that is
 * not new; getDialogItem copies the text boxes back. The rights button opens a generic master list
 * filtered to this user's EntityID. The three role buttons call role methods directly on the user
 * entity.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail uživatele; u uloženého uživatele jeho práva a vzory práv.
    /// </summary>
    public class DlgDetailUser : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public TextBox tbUserName;
        private Label label2;
        public TextBox tbPassword;
        private Label label3;
        public TextBox tbName;
        private Label label4;
        public TextBox tbSurname;
        private Label label5;
        public TextBox tbMobileNumber;
        private Label label6;
        public TextBox tbEmail;
        private Label label7;
        public TextBox tbNote;
        public Button bRights;
        public Button bOwner;
        public Button bLeader;
        public Button bWorker;

        public DlgDetailUser()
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
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSurname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbMobileNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.bRights = new System.Windows.Forms.Button();
            this.bOwner = new System.Windows.Forms.Button();
            this.bLeader = new System.Windows.Forms.Button();
            this.bWorker = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Uživatelské jméno";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(130, 106);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(260, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Heslo";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(130, 136);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(260, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Text = "Jméno";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(130, 166);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(260, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 199);
            this.label4.Name = "label4";
            this.label4.Text = "Příjmení";
            // 
            // tbSurname
            // 
            this.tbSurname.Location = new System.Drawing.Point(130, 196);
            this.tbSurname.Name = "tbSurname";
            this.tbSurname.Size = new System.Drawing.Size(260, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 229);
            this.label5.Name = "label5";
            this.label5.Text = "Telefon";
            // 
            // tbMobileNumber
            // 
            this.tbMobileNumber.Location = new System.Drawing.Point(130, 226);
            this.tbMobileNumber.Name = "tbMobileNumber";
            this.tbMobileNumber.Size = new System.Drawing.Size(260, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 259);
            this.label6.Name = "label6";
            this.label6.Text = "Email";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(130, 256);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(260, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 289);
            this.label7.Name = "label7";
            this.label7.Text = "Poznámka";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(130, 286);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(260, 20);
            // 
            // bRights
            // 
            this.bRights.Location = new System.Drawing.Point(130, 316);
            this.bRights.Name = "bRights";
            this.bRights.Text = "Práva uživatele";
            this.bRights.Click += new System.EventHandler(this.bRights_Click);
            this.bRights.Size = new System.Drawing.Size(260, 26);
            // 
            // bOwner
            // 
            this.bOwner.Location = new System.Drawing.Point(130, 346);
            this.bOwner.Name = "bOwner";
            this.bOwner.Text = "Vlastník";
            this.bOwner.Click += new System.EventHandler(this.bOwner_Click);
            this.bOwner.Size = new System.Drawing.Size(80, 26);
            // 
            // bLeader
            // 
            this.bLeader.Location = new System.Drawing.Point(220, 346);
            this.bLeader.Name = "bLeader";
            this.bLeader.Text = "Vedoucí";
            this.bLeader.Click += new System.EventHandler(this.bLeader_Click);
            this.bLeader.Size = new System.Drawing.Size(80, 26);
            // 
            // bWorker
            // 
            this.bWorker.Location = new System.Drawing.Point(310, 346);
            this.bWorker.Name = "bWorker";
            this.bWorker.Text = "Pracovník";
            this.bWorker.Click += new System.EventHandler(this.bWorker_Click);
            this.bWorker.Size = new System.Drawing.Size(80, 26);
            this.tbUserName.TabIndex = 2;
            this.tbPassword.TabIndex = 4;
            this.tbName.TabIndex = 6;
            this.tbSurname.TabIndex = 8;
            this.tbMobileNumber.TabIndex = 10;
            this.tbEmail.TabIndex = 12;
            this.tbNote.TabIndex = 14;
            this.bRights.TabIndex = 15;
            this.bOwner.TabIndex = 16;
            this.bLeader.TabIndex = 17;
            this.bWorker.TabIndex = 18;
            // 
            // DlgDetailUser
            // 
            this.ClientSize = new System.Drawing.Size(420, 386);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSurname);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbMobileNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.bRights);
            this.Controls.Add(this.bOwner);
            this.Controls.Add(this.bLeader);
            this.Controls.Add(this.bWorker);
            this.Name = "DlgDetailUser";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tbUserName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbPassword, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tbName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.tbSurname, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.tbMobileNumber, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.tbEmail, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.tbNote, 0);
            this.Controls.SetChildIndex(this.bRights, 0);
            this.Controls.SetChildIndex(this.bOwner, 0);
            this.Controls.SetChildIndex(this.bLeader, 0);
            this.Controls.SetChildIndex(this.bWorker, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            User user = (User)this.entityItem;
            tbUserName.Text = user.UserName;
            // The password goes into the box as stored; PasswordChar only masks its display, and
            // getDialogItem writes the box's text back unchanged.
            tbPassword.Text = user.UserPasword;
            tbName.Text = user.Name;
            tbSurname.Text = user.Surname;
            tbMobileNumber.Text = user.MobileNumber;
            tbEmail.Text = user.Email;
            tbNote.Text = user.Note;
            // Práva patří uživateli přes jeho EntityID, proto až po prvním uložení.
            bRights.Enabled = bOwner.Enabled = bLeader.Enabled = bWorker.Enabled = !user.IsNew;
        }

        public override void getDialogItem()
        {
            User user = (User)this.entityItem;
            user.UserName = tbUserName.Text;
            user.UserPasword = tbPassword.Text;
            user.Name = tbName.Text;
            user.Surname = tbSurname.Text;
            user.MobileNumber = tbMobileNumber.Text;
            user.Email = tbEmail.Text;
            user.Note = tbNote.Text;
        }

        private void bRights_Click(object sender, EventArgs e)
        {
            DlgMaster dlg = new DlgMaster();
            dlg.Name = "DlgMasterUserControlledActionRelations";
            // Reads UserName from the entity, so unsaved edits in tbUserName do not appear in the
            // title.
            dlg.Text = "Práva uživatele " + ((User)this.entityItem).UserName;
            // The filter limits the master list to rows whose user is this entity's EntityID.
            dlg.tableProvider = new TableUserControlledActionRelations_User { FiltrUser = this.entityItem.EntityID };
            dlg.dlgDetail = new DlgDetailUserControlledActionRelations();
            dlg.dlgDetail.Text = "Právo uživatele";
            // Shown modally with this dialog as owner; the following Dispose releases the master
            // dialog, since ShowDialog does not dispose a form.
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Called straight on the entity when clicked, not through getDialogItem.
        /// </summary>
        private void bOwner_Click(object sender, EventArgs e)
        {
            ((User)this.entityItem).RighByOwner();
        }

        private void bLeader_Click(object sender, EventArgs e)
        {
            ((User)this.entityItem).RighByLeader();
        }

        private void bWorker_Click(object sender, EventArgs e)
        {
            ((User)this.entityItem).RighByWorker();
        }
    }
}
