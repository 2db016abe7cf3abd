/*
 * Edits one activity record in a detail dialog. SetDialogItem copies the Activity held in the
 * inherited entityItem into the controls, and getDialogItem writes the controls back onto that
 * same object, so a field added to one method must also be added to the other. The Služba/Zboží
 * choice switches the layout: services get a time-range button and a free description, while goods
 * get a template combo whose choice is copied into a locked description. Time ranges open in a
 * separate master dialog filtered to this activity. The button image is loaded from a bitmap file
 * and the button colour from a colour picker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Scimore.Data;
using Fenrarel.Windows.Forms;
using FitCentrum.Core;


namespace FitCentrum.UI
{
    /// <summary>
    /// Both data methods cast entityItem to Activity without a check, so the base dialog must hold
    /// an Activity before either runs; any other entity type throws InvalidCastException.
    /// </summary>
    public class DlgDetailActivity : DlgDetail
    {


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.CheckBox cbIsDiscountApplicable;
        private System.Windows.Forms.Button bCasovaPasma;
        private System.Windows.Forms.PictureBox pbButtonImage;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.RadioButton rbPicture;
        private System.Windows.Forms.CheckBox cbActivityEnabled;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button bColor;
        private System.Windows.Forms.GroupBox gbTypFormulare;
        private System.Windows.Forms.RadioButton rbZbozi;
        private System.Windows.Forms.RadioButton rbSluzba;
        private System.Windows.Forms.RadioButton rbPictureText;
        private ComboBox cbProdeje;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.cbIsDiscountApplicable = new System.Windows.Forms.CheckBox();
            this.bCasovaPasma = new System.Windows.Forms.Button();
            this.pbButtonImage = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbPictureText = new System.Windows.Forms.RadioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbPicture = new System.Windows.Forms.RadioButton();
            this.cbActivityEnabled = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.bColor = new System.Windows.Forms.Button();
            this.gbTypFormulare = new System.Windows.Forms.GroupBox();
            this.rbZbozi = new System.Windows.Forms.RadioButton();
            this.rbSluzba = new System.Windows.Forms.RadioButton();
            this.cbProdeje = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButtonImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbTypFormulare.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Jméno";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(56, 103);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(100, 20);
            this.tbName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Popis";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(56, 178);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(455, 20);
            this.tbDescription.TabIndex = 6;
            // 
            // cbIsDiscountApplicable
            // 
            this.cbIsDiscountApplicable.AutoSize = true;
            this.cbIsDiscountApplicable.Location = new System.Drawing.Point(118, 142);
            this.cbIsDiscountApplicable.Name = "cbIsDiscountApplicable";
            this.cbIsDiscountApplicable.Size = new System.Drawing.Size(70, 17);
            this.cbIsDiscountApplicable.TabIndex = 7;
            this.cbIsDiscountApplicable.Text = "Lze slevit";
            this.cbIsDiscountApplicable.UseVisualStyleBackColor = true;
            // 
            // bCasovaPasma
            // 
            this.bCasovaPasma.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bCasovaPasma.Location = new System.Drawing.Point(345, 103);
            this.bCasovaPasma.Name = "bCasovaPasma";
            this.bCasovaPasma.Size = new System.Drawing.Size(166, 56);
            this.bCasovaPasma.TabIndex = 8;
            this.bCasovaPasma.Text = "Časová pásma";
            this.bCasovaPasma.UseVisualStyleBackColor = true;
            this.bCasovaPasma.Click += new System.EventHandler(this.button1_Click);
            // 
            // pbButtonImage
            // 
            this.pbButtonImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbButtonImage.Location = new System.Drawing.Point(28, 223);
            this.pbButtonImage.Name = "pbButtonImage";
            this.pbButtonImage.Size = new System.Drawing.Size(158, 131);
            this.pbButtonImage.TabIndex = 9;
            this.pbButtonImage.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(207, 331);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "Import obrázku";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(371, 331);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(140, 23);
            this.button3.TabIndex = 11;
            this.button3.Text = "Vymazání obrázku";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbPictureText);
            this.groupBox1.Controls.Add(this.rbText);
            this.groupBox1.Controls.Add(this.rbPicture);
            this.groupBox1.Location = new System.Drawing.Point(207, 223);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(139, 91);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Na tlačítcích zobrazovat";
            // 
            // rbPictureText
            // 
            this.rbPictureText.AutoSize = true;
            this.rbPictureText.Location = new System.Drawing.Point(6, 65);
            this.rbPictureText.Name = "rbPictureText";
            this.rbPictureText.Size = new System.Drawing.Size(90, 17);
            this.rbPictureText.TabIndex = 2;
            this.rbPictureText.TabStop = true;
            this.rbPictureText.Text = "Obrázek i text";
            this.rbPictureText.UseVisualStyleBackColor = true;
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Location = new System.Drawing.Point(6, 42);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(119, 17);
            this.rbText.TabIndex = 1;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text (jméno aktivity)";
            this.rbText.UseVisualStyleBackColor = true;
            // 
            // rbPicture
            // 
            this.rbPicture.AutoSize = true;
            this.rbPicture.Location = new System.Drawing.Point(6, 19);
            this.rbPicture.Name = "rbPicture";
            this.rbPicture.Size = new System.Drawing.Size(65, 17);
            this.rbPicture.TabIndex = 0;
            this.rbPicture.TabStop = true;
            this.rbPicture.Text = "Obrázek";
            this.rbPicture.UseVisualStyleBackColor = true;
            // 
            // cbActivityEnabled
            // 
            this.cbActivityEnabled.AutoSize = true;
            this.cbActivityEnabled.Location = new System.Drawing.Point(15, 142);
            this.cbActivityEnabled.Name = "cbActivityEnabled";
            this.cbActivityEnabled.Size = new System.Drawing.Size(97, 17);
            this.cbActivityEnabled.TabIndex = 13;
            this.cbActivityEnabled.Text = "Aktivní aktivita";
            this.cbActivityEnabled.UseVisualStyleBackColor = true;
            // 
            // bColor
            // 
            this.bColor.Location = new System.Drawing.Point(371, 223);
            this.bColor.Name = "bColor";
            this.bColor.Size = new System.Drawing.Size(140, 23);
            this.bColor.TabIndex = 14;
            this.bColor.Text = "Barva tlačítka";
            this.bColor.UseVisualStyleBackColor = true;
            this.bColor.Click += new System.EventHandler(this.button4_Click);
            // 
            // gbTypFormulare
            // 
            this.gbTypFormulare.Controls.Add(this.rbZbozi);
            this.gbTypFormulare.Controls.Add(this.rbSluzba);
            this.gbTypFormulare.Location = new System.Drawing.Point(207, 103);
            this.gbTypFormulare.Name = "gbTypFormulare";
            this.gbTypFormulare.Size = new System.Drawing.Size(102, 69);
            this.gbTypFormulare.TabIndex = 17;
            this.gbTypFormulare.TabStop = false;
            this.gbTypFormulare.Text = "Typ formuláře";
            // 
            // rbZbozi
            // 
            this.rbZbozi.AutoSize = true;
            this.rbZbozi.Location = new System.Drawing.Point(6, 42);
            this.rbZbozi.Name = "rbZbozi";
            this.rbZbozi.Size = new System.Drawing.Size(53, 17);
            this.rbZbozi.TabIndex = 1;
            this.rbZbozi.TabStop = true;
            this.rbZbozi.Text = "Zboží";
            this.rbZbozi.UseVisualStyleBackColor = true;
            // 
            // rbSluzba
            // 
            this.rbSluzba.AutoSize = true;
            this.rbSluzba.Location = new System.Drawing.Point(6, 19);
            this.rbSluzba.Name = "rbSluzba";
            this.rbSluzba.Size = new System.Drawing.Size(57, 17);
            this.rbSluzba.TabIndex = 0;
            this.rbSluzba.TabStop = true;
            this.rbSluzba.Text = "Služba";
            this.rbSluzba.UseVisualStyleBackColor = true;
            this.rbSluzba.CheckedChanged += new System.EventHandler(this.rbSluzba_CheckedChanged);
            // 
            // cbProdeje
            // 
            this.cbProdeje.FormattingEnabled = true;
            this.cbProdeje.Location = new System.Drawing.Point(345, 122);
            this.cbProdeje.Name = "cbProdeje";
            this.cbProdeje.Size = new System.Drawing.Size(166, 21);
            this.cbProdeje.TabIndex = 18;
            this.cbProdeje.SelectedIndexChanged += new System.EventHandler(this.cbProdeje_SelectedIndexChanged);
            // 
            // DlgDetailActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(523, 393);
            this.Controls.Add(this.cbProdeje);
            this.Controls.Add(this.gbTypFormulare);
            this.Controls.Add(this.bColor);
            this.Controls.Add(this.cbActivityEnabled);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pbButtonImage);
            this.Controls.Add(this.bCasovaPasma);
            this.Controls.Add(this.cbIsDiscountApplicable);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.Name = "DlgDetailActivity";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tbName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbDescription, 0);
            this.Controls.SetChildIndex(this.cbIsDiscountApplicable, 0);
            this.Controls.SetChildIndex(this.bCasovaPasma, 0);
            this.Controls.SetChildIndex(this.pbButtonImage, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.button3, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cbActivityEnabled, 0);
            this.Controls.SetChildIndex(this.bColor, 0);
            this.Controls.SetChildIndex(this.gbTypFormulare, 0);
            this.Controls.SetChildIndex(this.cbProdeje, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButtonImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbTypFormulare.ResumeLayout(false);
            this.gbTypFormulare.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// The base constructor runs before this body, so the inherited errorProvider already
        /// exists when InitializeComponent calls BeginInit on it.
        /// </summary>
        public DlgDetailActivity()
            : base()
        {
            InitializeComponent();
        }

       
        public override void SetDialogItem()
        {
            Activity activity = (Activity)this.entityItem;

            this.tbName.Text = activity.Name;
            this.tbDescription.Text = activity.Description;
            this.cbIsDiscountApplicable.Checked = activity.IsDiscountApplicable;

            pbButtonImage.Image = activity.ButtonImage;

            // Each case sets all three buttons because tsNone must clear every one; checking a
            // single radio button only unchecks its siblings. A value outside these four cases
            // leaves the buttons as the previous activity set them.
            switch (activity.ButtonPictureEnabled)
            {
                case TyleStyle.tsNone:
                    rbPicture.Checked = false;
                    rbText.Checked = false;
                    rbPictureText.Checked = false;
                    break;
                case TyleStyle.tsPicture:
                    rbPicture.Checked = true;
                    rbText.Checked = false;
                    rbPictureText.Checked = false;
                    break;
                case TyleStyle.tsText:
                    rbPicture.Checked = false;
                    rbText.Checked = true;
                    rbPictureText.Checked = false;
                    break;
                case TyleStyle.tsPictureText:
                    rbPicture.Checked = false;
                    rbText.Checked = false;
                    rbPictureText.Checked = true;
                    break;

            }

            cbActivityEnabled.Checked = activity.ActivityEnabled;

            // Colour is stored as a packed ARGB int and restored with FromArgb; ToArgb on save
            // gives the same value back.
            bColor.BackColor = Color.FromArgb(activity.ButtonColor);


            // Only type ids 0 and 1 check a button; any other id leaves both unchecked, and
            // getDialogItem then saves the activity as "Free".
            rbSluzba.Checked = activity.FormularTypeId == 0;
            rbZbozi.Checked = activity.FormularTypeId == 1;

            // Time ranges are linked through the activity's EntityID, so they can only be edited
            // after the activity has been saved once.
            bCasovaPasma.Enabled = !activity.IsNew;

            // Clearing first keeps the templates from being appended a second time if
            // SetDialogItem runs again on the same dialog.
            this.cbProdeje.Items.Clear();
            // Fills the list from the templates of the "Free" type, the same type that goods are
            // saved with.
            foreach (FitCentrum.Core.PaymentTemplate paymentTemplateLocal in SinglePaymentTemplateList.Instance.getPaymentTemplateListByFormular(SingleFormularTypeList.Instance["Free"])){
                // Only the description strings are added, not the template objects, so a chosen
                // template is known afterwards only by its text.
                cbProdeje.Items.Add(paymentTemplateLocal.Description);
            }
            
            // Goods take their description from a template, so the combo shows the stored
            // description; for services this text stays on the hidden combo and is not read back.
            cbProdeje.Text = activity.Description;


            // Sets the service/goods panels explicitly, because checking rbSluzba above only
            // raises CheckedChanged when its state changes; a dialog already showing "Služba"
            // would otherwise keep the other panel layout.
            rbSluzba_CheckedChanged(null, null);
        }

        public override void getDialogItem()
        {
            // Writes into the same object that SetDialogItem read, so fields without a control
            // here keep their loaded values.
            Activity activity = (Activity)this.entityItem;

            activity.Name = tbName.Text;
            activity.Description = tbDescription.Text;
            activity.IsDiscountApplicable = cbIsDiscountApplicable.Checked;

            // Assigns the Image reference itself, so the activity and the picture box share one
            // Image object. A cleared picture is saved as null.
            activity.ButtonImage = pbButtonImage.Image;
            
            // With no style button checked (TyleStyle.tsNone on load), saving stores PictureText, so
            // None never survives an edit.
            if (rbPicture.Checked)
                activity.ButtonPictureEnabled = TyleStyle.tsPicture;
            else
                if (rbText.Checked)
                    activity.ButtonPictureEnabled = TyleStyle.tsText;
                else
                    activity.ButtonPictureEnabled = TyleStyle.tsPictureText;

            activity.ActivityEnabled = cbActivityEnabled.Checked;

            // ToArgb packs alpha, red, green and blue into one int, which matches what FromArgb
            // expects on load.
            activity.ButtonColor = bColor.BackColor.ToArgb();

            // Reads the type from the radio buttons: "Basic" when Služba is checked, "Free"
            // otherwise, including when neither is checked.
            activity.FormularType = SingleFormularTypeList.Instance[rbSluzba.Checked? "Basic":"Free"];
        }

        /// <summary>
        /// Opens the time-range list filtered to this activity; the detail dialog gets the ID so
        /// that new ranges belong to it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The name is set before the dialog is shown, so the master dialog is identified as
            // the time-range list rather than as a generic one.
            DlgMaster dlg = new DlgMaster();
            dlg.Name = "DlgMasterActivityTimeRange";
            dlg.Text = "Seznam časových pásem";

            TableActivityTimeRange_Activity tableActivityTimeRange_activity = new FitCentrum.Core.TableActivityTimeRange_Activity();

            // The filter limits the table to ranges of this activity. It is the same object being
            // edited, not a copy.
            tableActivityTimeRange_activity.FiltrActivity = (Activity)this.entityItem;

            dlg.tableProvider = tableActivityTimeRange_activity;


            DlgDetailActivityTimeRange dlgDetailActivityTimeRange = new FitCentrum.UI.DlgDetailActivityTimeRange();

            // The button is disabled for new activities, so EntityID here belongs to an activity
            // that already has a saved record.
            dlgDetailActivityTimeRange.ActivityID = this.entityItem.EntityID;
            dlg.dlgDetail = dlgDetailActivityTimeRange;
            dlg.dlgDetail.Text = "Detail časového pásma";

            dlg.ShowDialog(this);

            // ShowDialog does not dispose a modal form when it closes, so the dialog is disposed
            // here.
            dlg.Dispose();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The relative folder is resolved against the process's current directory.
            openFileDialog1.InitialDirectory = "./img";
            // Clears the designer's placeholder name so it does not appear pre-filled in the file
            // box.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "bitmapové obrázky (*.bmp)|*.bmp";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    string fileName = openFileDialog1.FileName;
                    // Image.FromFile keeps the file open while the image is alive; an unreadable
                    // file raises an exception, which is shown, leaving the previous picture in
                    // place.
                    pbButtonImage.Image = Image.FromFile(fileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }


        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Removes only the displayed picture; the activity changes only when getDialogItem
            // later copies this null across.
            pbButtonImage.Image = null;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Seeds the picker with the current colour so that it opens on it.
            colorDialog1.Color = bColor.BackColor;
            // The result is not checked, and Cancel leaves Color at the value set above, so the
            // button colour stays unchanged.
            colorDialog1.ShowDialog();

            bColor.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Services edit their own description and show the time-range button; goods show the
        /// template combo and lock the description.
        /// </summary>
        private void rbSluzba_CheckedChanged(object sender, EventArgs e)
        {
            // Reads only rbSluzba and ignores its arguments, which is why SetDialogItem can call
            // it with nulls. With neither button checked, the else branch shows the goods layout,
            // matching getDialogItem, which saves such an activity as "Free".
            if (rbSluzba.Checked)
            {
                bCasovaPasma.Visible = true;
                cbProdeje.Visible = false;
                tbDescription.Enabled = true;
            }
            else
            { 
                bCasovaPasma.Visible = false;
                cbProdeje.Visible = true;
                tbDescription.Enabled = false;

            }
        }

        /// <summary>
        /// Uses the combo's text rather than an index, because the items hold only description
        /// strings.
        /// </summary>
        private void cbProdeje_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen template text into the locked description, which is what
            // getDialogItem saves.
            tbDescription.Text = cbProdeje.Text;
        }

        
        
    }
}
