namespace FitCentrum.UI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miSeznamy = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterCustomerType = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterActivity = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterCustomerTypeDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterDiscountByAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterPaymentTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterSitting = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterFood = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgMasterUser = new System.Windows.Forms.ToolStripMenuItem();
            this.miDlgParametry = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.slLicence = new System.Windows.Forms.ToolStripStatusLabel();
            this.slUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpZakaznik = new System.Windows.Forms.TabPage();
            this.lCard = new System.Windows.Forms.Label();
            this.tbCard = new System.Windows.Forms.TextBox();
            this.bCard = new System.Windows.Forms.Button();
            this.gbCustomer = new System.Windows.Forms.GroupBox();
            this.lCustomer = new System.Windows.Forms.Label();
            this.lType = new System.Windows.Forms.Label();
            this.lAccount = new System.Windows.Forms.Label();
            this.lVisit = new System.Windows.Forms.Label();
            this.lKey = new System.Windows.Forms.Label();
            this.nudKey = new System.Windows.Forms.NumericUpDown();
            this.bPrichod = new System.Windows.Forms.Button();
            this.bOdchod = new System.Windows.Forms.Button();
            this.bVklad = new System.Windows.Forms.Button();
            this.bPermanentka = new System.Windows.Forms.Button();
            this.bKontovka = new System.Windows.Forms.Button();
            this.bSlevy = new System.Windows.Forms.Button();
            this.bStorno = new System.Windows.Forms.Button();
            this.bStvrzenka = new System.Windows.Forms.Button();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.tbpActivity = new Fenrarel.Windows.Forms.TileButtonPanel();
            this.tbStvrzenka = new System.Windows.Forms.TextBox();
            this.tpRestaurace = new System.Windows.Forms.TabPage();
            this.tbpSitting = new Fenrarel.Windows.Forms.TileButtonPanel();
            this.tbpFood = new Fenrarel.Windows.Forms.TileButtonPanel();
            this.lSitting = new System.Windows.Forms.Label();
            this.lUcet = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.bAddFood = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.Add(this.miSeznamy);
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            // 
            // miSeznamy
            // 
            this.miSeznamy.Name = "miSeznamy";
            this.miSeznamy.Text = "Seznamy";
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterCustomerType);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterActivity);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterCustomerTypeDiscount);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterDiscountByAmount);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterPaymentTemplate);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterSitting);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterFood);
            this.miSeznamy.DropDownItems.Add(this.miDlgMasterUser);
            this.miSeznamy.DropDownItems.Add(this.miDlgParametry);
            // 
            // miDlgMasterCustomerType
            // 
            this.miDlgMasterCustomerType.Name = "DlgMasterCustomerType";
            this.miDlgMasterCustomerType.Text = "Typy zákazníků";
            this.miDlgMasterCustomerType.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterActivity
            // 
            this.miDlgMasterActivity.Name = "DlgMasterActivity";
            this.miDlgMasterActivity.Text = "Aktivity";
            this.miDlgMasterActivity.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterCustomerTypeDiscount
            // 
            this.miDlgMasterCustomerTypeDiscount.Name = "DlgMasterCustomerTypeDiscount";
            this.miDlgMasterCustomerTypeDiscount.Text = "Slevy podle typů zákazníků";
            this.miDlgMasterCustomerTypeDiscount.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterDiscountByAmount
            // 
            this.miDlgMasterDiscountByAmount.Name = "DlgMasterDiscountByAmount";
            this.miDlgMasterDiscountByAmount.Text = "Slevy podle výše vkladu";
            this.miDlgMasterDiscountByAmount.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterPaymentTemplate
            // 
            this.miDlgMasterPaymentTemplate.Name = "DlgMasterPaymentTemplate";
            this.miDlgMasterPaymentTemplate.Text = "Prodejní aktivity";
            this.miDlgMasterPaymentTemplate.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterSitting
            // 
            this.miDlgMasterSitting.Name = "DlgMasterSitting";
            this.miDlgMasterSitting.Text = "Místa v restauraci";
            this.miDlgMasterSitting.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterFood
            // 
            this.miDlgMasterFood.Name = "DlgMasterFood";
            this.miDlgMasterFood.Text = "Nabízená jídla";
            this.miDlgMasterFood.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgMasterUser
            // 
            this.miDlgMasterUser.Name = "DlgMasterUser";
            this.miDlgMasterUser.Text = "Uživatelé";
            this.miDlgMasterUser.Click += new System.EventHandler(this.miList_Click);
            // 
            // miDlgParametry
            // 
            this.miDlgParametry.Name = "DlgParametry";
            this.miDlgParametry.Text = "Parametry programu";
            this.miDlgParametry.Click += new System.EventHandler(this.miList_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.slLicence, this.slUser });
            this.statusStrip.Name = "statusStrip";
            // 
            // slLicence
            // 
            this.slLicence.Name = "slLicence";
            this.slLicence.Spring = true;
            this.slLicence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slUser
            // 
            this.slUser.Name = "slUser";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.Controls.Add(this.tpZakaznik);
            this.tabControl.Controls.Add(this.tpRestaurace);
            // 
            // tpZakaznik
            // 
            this.tpZakaznik.Name = "tpZakaznik";
            this.tpZakaznik.Text = "Zákazník";
            this.tpZakaznik.Controls.Add(this.lCard);
            this.tpZakaznik.Controls.Add(this.tbCard);
            this.tpZakaznik.Controls.Add(this.bCard);
            this.tpZakaznik.Controls.Add(this.gbCustomer);
            this.tpZakaznik.Controls.Add(this.tbpActivity);
            this.tpZakaznik.Controls.Add(this.tbStvrzenka);
            // 
            // lCard
            // 
            this.lCard.AutoSize = true;
            this.lCard.Location = new System.Drawing.Point(8, 12);
            this.lCard.Name = "lCard";
            this.lCard.Text = "Karta";
            // 
            // tbCard
            // 
            this.tbCard.Location = new System.Drawing.Point(60, 9);
            this.tbCard.Name = "tbCard";
            this.tbCard.Size = new System.Drawing.Size(150, 20);
            // 
            // bCard
            // 
            this.bCard.Location = new System.Drawing.Point(220, 7);
            this.bCard.Name = "bCard";
            this.bCard.Size = new System.Drawing.Size(120, 24);
            this.bCard.Text = "Načíst kartu";
            this.bCard.Click += new System.EventHandler(this.bCard_Click);
            // 
            // gbCustomer
            // 
            this.gbCustomer.Location = new System.Drawing.Point(8, 40);
            this.gbCustomer.Name = "gbCustomer";
            this.gbCustomer.Size = new System.Drawing.Size(340, 560);
            this.gbCustomer.Text = "Zákazník";
            this.gbCustomer.Controls.Add(this.lCustomer);
            this.gbCustomer.Controls.Add(this.lType);
            this.gbCustomer.Controls.Add(this.lAccount);
            this.gbCustomer.Controls.Add(this.lVisit);
            this.gbCustomer.Controls.Add(this.lKey);
            this.gbCustomer.Controls.Add(this.nudKey);
            this.gbCustomer.Controls.Add(this.bPrichod);
            this.gbCustomer.Controls.Add(this.bOdchod);
            this.gbCustomer.Controls.Add(this.bVklad);
            this.gbCustomer.Controls.Add(this.bPermanentka);
            this.gbCustomer.Controls.Add(this.bKontovka);
            this.gbCustomer.Controls.Add(this.bSlevy);
            this.gbCustomer.Controls.Add(this.bStorno);
            this.gbCustomer.Controls.Add(this.bStvrzenka);
            this.gbCustomer.Controls.Add(this.lbLog);
            // 
            // lCustomer
            // 
            this.lCustomer.AutoSize = true;
            this.lCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lCustomer.Location = new System.Drawing.Point(8, 20);
            this.lCustomer.Name = "lCustomer";
            // 
            // lType
            // 
            this.lType.AutoSize = true;
            this.lType.Location = new System.Drawing.Point(8, 48);
            this.lType.Name = "lType";
            // 
            // lAccount
            // 
            this.lAccount.AutoSize = true;
            this.lAccount.Location = new System.Drawing.Point(8, 68);
            this.lAccount.Name = "lAccount";
            // 
            // lVisit
            // 
            this.lVisit.AutoSize = true;
            this.lVisit.Location = new System.Drawing.Point(8, 88);
            this.lVisit.Name = "lVisit";
            // 
            // lKey
            // 
            this.lKey.AutoSize = true;
            this.lKey.Location = new System.Drawing.Point(8, 118);
            this.lKey.Name = "lKey";
            this.lKey.Text = "Klíč č.";
            // 
            // nudKey
            // 
            this.nudKey.Location = new System.Drawing.Point(60, 115);
            this.nudKey.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudKey.Name = "nudKey";
            this.nudKey.Size = new System.Drawing.Size(60, 20);
            // 
            // bPrichod
            // 
            this.bPrichod.Location = new System.Drawing.Point(130, 112);
            this.bPrichod.Name = "bPrichod";
            this.bPrichod.Size = new System.Drawing.Size(100, 28);
            this.bPrichod.Text = "Příchod";
            this.bPrichod.Click += new System.EventHandler(this.bPrichod_Click);
            // 
            // bOdchod
            // 
            this.bOdchod.Location = new System.Drawing.Point(235, 112);
            this.bOdchod.Name = "bOdchod";
            this.bOdchod.Size = new System.Drawing.Size(100, 28);
            this.bOdchod.Text = "Odchod";
            this.bOdchod.Click += new System.EventHandler(this.bOdchod_Click);
            // 
            // bVklad
            // 
            this.bVklad.Location = new System.Drawing.Point(8, 145);
            this.bVklad.Name = "bVklad";
            this.bVklad.Size = new System.Drawing.Size(100, 28);
            this.bVklad.Text = "Vklad";
            this.bVklad.Click += new System.EventHandler(this.bVklad_Click);
            // 
            // bPermanentka
            // 
            this.bPermanentka.Location = new System.Drawing.Point(113, 145);
            this.bPermanentka.Name = "bPermanentka";
            this.bPermanentka.Size = new System.Drawing.Size(100, 28);
            this.bPermanentka.Text = "Permanentka";
            this.bPermanentka.Click += new System.EventHandler(this.bNakup_Click);
            // 
            // bKontovka
            // 
            this.bKontovka.Location = new System.Drawing.Point(218, 145);
            this.bKontovka.Name = "bKontovka";
            this.bKontovka.Size = new System.Drawing.Size(100, 28);
            this.bKontovka.Text = "Kontovka";
            this.bKontovka.Click += new System.EventHandler(this.bNakup_Click);
            // 
            // bSlevy
            // 
            this.bSlevy.Location = new System.Drawing.Point(8, 178);
            this.bSlevy.Name = "bSlevy";
            this.bSlevy.Size = new System.Drawing.Size(100, 28);
            this.bSlevy.Text = "Slevy";
            this.bSlevy.Click += new System.EventHandler(this.bSlevy_Click);
            // 
            // bStorno
            // 
            this.bStorno.Location = new System.Drawing.Point(113, 178);
            this.bStorno.Name = "bStorno";
            this.bStorno.Size = new System.Drawing.Size(100, 28);
            this.bStorno.Text = "Storno";
            this.bStorno.Click += new System.EventHandler(this.bStorno_Click);
            // 
            // bStvrzenka
            // 
            this.bStvrzenka.Location = new System.Drawing.Point(218, 178);
            this.bStvrzenka.Name = "bStvrzenka";
            this.bStvrzenka.Size = new System.Drawing.Size(100, 28);
            this.bStvrzenka.Text = "Stvrzenka";
            this.bStvrzenka.Click += new System.EventHandler(this.bStvrzenka_Click);
            // 
            // lbLog
            // 
            this.lbLog.Location = new System.Drawing.Point(8, 215);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(322, 335);
            // 
            // tbpActivity
            // 
            this.tbpActivity.Location = new System.Drawing.Point(360, 7);
            this.tbpActivity.Name = "tbpActivity";
            this.tbpActivity.Size = new System.Drawing.Size(620, 420);
            this.tbpActivity.TileClick += new Fenrarel.Windows.Forms.TileButtonPanel.NotifyClick(this.tbpActivity_TileClick);
            // 
            // tbStvrzenka
            // 
            this.tbStvrzenka.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.tbStvrzenka.Location = new System.Drawing.Point(360, 435);
            this.tbStvrzenka.Multiline = true;
            this.tbStvrzenka.Name = "tbStvrzenka";
            this.tbStvrzenka.ReadOnly = true;
            this.tbStvrzenka.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbStvrzenka.Size = new System.Drawing.Size(620, 165);
            // 
            // tpRestaurace
            // 
            this.tpRestaurace.Name = "tpRestaurace";
            this.tpRestaurace.Text = "Restaurace";
            this.tpRestaurace.Controls.Add(this.tbpSitting);
            this.tpRestaurace.Controls.Add(this.tbpFood);
            this.tpRestaurace.Controls.Add(this.lSitting);
            this.tpRestaurace.Controls.Add(this.lUcet);
            this.tpRestaurace.Controls.Add(this.nudCount);
            this.tpRestaurace.Controls.Add(this.bAddFood);
            // 
            // tbpSitting
            // 
            this.tbpSitting.Location = new System.Drawing.Point(8, 7);
            this.tbpSitting.Name = "tbpSitting";
            this.tbpSitting.Size = new System.Drawing.Size(480, 360);
            this.tbpSitting.TileClick += new Fenrarel.Windows.Forms.TileButtonPanel.NotifyClick(this.tbpSitting_TileClick);
            // 
            // tbpFood
            // 
            this.tbpFood.Location = new System.Drawing.Point(500, 7);
            this.tbpFood.Name = "tbpFood";
            this.tbpFood.Size = new System.Drawing.Size(480, 360);
            this.tbpFood.TileClick += new Fenrarel.Windows.Forms.TileButtonPanel.NotifyClick(this.tbpFood_TileClick);
            // 
            // lSitting
            // 
            this.lSitting.AutoSize = true;
            this.lSitting.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lSitting.Location = new System.Drawing.Point(8, 380);
            this.lSitting.Name = "lSitting";
            // 
            // lUcet
            // 
            this.lUcet.AutoSize = true;
            this.lUcet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lUcet.Location = new System.Drawing.Point(8, 410);
            this.lUcet.Name = "lUcet";
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(500, 380);
            this.nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(60, 20);
            this.nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // bAddFood
            // 
            this.bAddFood.Location = new System.Drawing.Point(570, 377);
            this.bAddFood.Name = "bAddFood";
            this.bAddFood.Size = new System.Drawing.Size(120, 26);
            this.bAddFood.Text = "Přidat na účet";
            this.bAddFood.Click += new System.EventHandler(this.bAddFood_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FitCentrum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FitCentrum";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        public System.Windows.Forms.ToolStripMenuItem miSeznamy;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterCustomerType;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterActivity;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterCustomerTypeDiscount;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterDiscountByAmount;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterPaymentTemplate;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterSitting;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterFood;
        private System.Windows.Forms.ToolStripMenuItem miDlgMasterUser;
        private System.Windows.Forms.ToolStripMenuItem miDlgParametry;
        private System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel slLicence;
        public System.Windows.Forms.ToolStripStatusLabel slUser;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpZakaznik;
        private System.Windows.Forms.Label lCard;
        public System.Windows.Forms.TextBox tbCard;
        public System.Windows.Forms.Button bCard;
        private System.Windows.Forms.GroupBox gbCustomer;
        public System.Windows.Forms.Label lCustomer;
        private System.Windows.Forms.Label lType;
        public System.Windows.Forms.Label lAccount;
        public System.Windows.Forms.Label lVisit;
        private System.Windows.Forms.Label lKey;
        public System.Windows.Forms.NumericUpDown nudKey;
        public System.Windows.Forms.Button bPrichod;
        public System.Windows.Forms.Button bOdchod;
        public System.Windows.Forms.Button bVklad;
        public System.Windows.Forms.Button bPermanentka;
        public System.Windows.Forms.Button bKontovka;
        public System.Windows.Forms.Button bSlevy;
        public System.Windows.Forms.Button bStorno;
        public System.Windows.Forms.Button bStvrzenka;
        public System.Windows.Forms.ListBox lbLog;
        public Fenrarel.Windows.Forms.TileButtonPanel tbpActivity;
        public System.Windows.Forms.TextBox tbStvrzenka;
        private System.Windows.Forms.TabPage tpRestaurace;
        public Fenrarel.Windows.Forms.TileButtonPanel tbpSitting;
        public Fenrarel.Windows.Forms.TileButtonPanel tbpFood;
        public System.Windows.Forms.Label lSitting;
        public System.Windows.Forms.Label lUcet;
        public System.Windows.Forms.NumericUpDown nudCount;
        public System.Windows.Forms.Button bAddFood;
    }
}
