/*
 * Closes with DialogResult.OK only when UserRights.Instance.Login accepts the name and password; a
 * refused pair shows an error and keeps the form open. Enter triggers the login button and Esc
 * cancels.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Přihlášení uživatele jménem a heslem; špatná dvojice je odmítnuta.
    /// </summary>
    public class DlgLogin : Form
    {
        private Label label1;
        private Label label2;
        public TextBox tbUserName;
        public TextBox tbPassword;
        public Button bOK;
        private Button bCancel;

        public DlgLogin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Uživatel";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(90, 12);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(160, 20);
            this.tbUserName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Heslo";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(90, 38);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(160, 20);
            this.tbPassword.TabIndex = 1;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(90, 70);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "Přihlásit";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(175, 70);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Konec";
            // 
            // DlgLogin
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(270, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DlgLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Přihlášení - FitCentrum";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On refusal DialogResult stays unset, so the user can correct the input and try
            // again.
            if (UserRights.Instance.Login(tbUserName.Text, tbPassword.Text))
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show(this, "Špatné jméno nebo heslo.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
