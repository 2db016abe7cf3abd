/*
 * Edits a restaurant seat and the look of its button: name and description as text, an image shown
 * stretched in a picture box, and a colour held as the BackColor of the bColor button itself. The
 * import, clear and colour buttons only change the controls. Nothing reaches the Sitting entity
 * until getDialogItem copies the controls back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail místa v restauraci s obrázkem a barvou jeho dlaždice.
    /// </summary>
    public class DlgDetailSitting : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public TextBox tbName;
        private Label label2;
        public TextBox tbDescription;
        private Label label3;
        public PictureBox pbButtonImage;
        public Button bImport;
        public Button bClear;
        public Button bColor;

        public DlgDetailSitting()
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
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pbButtonImage = new System.Windows.Forms.PictureBox();
            this.bImport = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.bColor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Název";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(130, 106);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(260, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Popis";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(130, 136);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(260, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Text = "Obrázek";
            // 
            // pbButtonImage
            // 
            this.pbButtonImage.Location = new System.Drawing.Point(130, 166);
            this.pbButtonImage.Name = "pbButtonImage";
            this.pbButtonImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbButtonImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbButtonImage.Size = new System.Drawing.Size(160, 120);
            // 
            // bImport
            // 
            this.bImport.Location = new System.Drawing.Point(130, 292);
            this.bImport.Name = "bImport";
            this.bImport.Text = "Import obrázku";
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            this.bImport.Size = new System.Drawing.Size(120, 26);
            // 
            // bClear
            // 
            this.bClear.Location = new System.Drawing.Point(270, 292);
            this.bClear.Name = "bClear";
            this.bClear.Text = "Vymazání obrázku";
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            this.bClear.Size = new System.Drawing.Size(120, 26);
            // 
            // bColor
            // 
            this.bColor.Location = new System.Drawing.Point(130, 322);
            this.bColor.Name = "bColor";
            this.bColor.Text = "Barva tlačítka";
            this.bColor.Click += new System.EventHandler(this.bColor_Click);
            this.bColor.Size = new System.Drawing.Size(120, 26);
            this.tbName.TabIndex = 2;
            this.tbDescription.TabIndex = 4;
            this.pbButtonImage.TabIndex = 6;
            this.bImport.TabIndex = 7;
            this.bClear.TabIndex = 8;
            this.bColor.TabIndex = 9;
            // 
            // DlgDetailSitting
            // 
            this.ClientSize = new System.Drawing.Size(420, 362);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pbButtonImage);
            this.Controls.Add(this.bImport);
            this.Controls.Add(this.bClear);
            this.Controls.Add(this.bColor);
            this.Name = "DlgDetailSitting";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tbName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbDescription, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pbButtonImage, 0);
            this.Controls.SetChildIndex(this.bImport, 0);
            this.Controls.SetChildIndex(this.bClear, 0);
            this.Controls.SetChildIndex(this.bColor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            Sitting sitting = (Sitting)this.entityItem;
            tbName.Text = sitting.Name;
            tbDescription.Text = sitting.Description;
            pbButtonImage.Image = sitting.ButtonImage;
            // The colour is stored as a packed ARGB int; FromArgb here and ToArgb in getDialogItem
            // convert it losslessly in both directions.
            bColor.BackColor = Color.FromArgb(sitting.ButtonColor);
        }

        public override void getDialogItem()
        {
            Sitting sitting = (Sitting)this.entityItem;
            sitting.Name = tbName.Text;
            sitting.Description = tbDescription.Text;
            // Stores whatever the picture box holds, including null after a clear.
            sitting.ButtonImage = pbButtonImage.Image;
            sitting.ButtonColor = bColor.BackColor.ToArgb();
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = "./img";
                // Only .bmp files are offered; a cancelled dialog leaves the current image
                // unchanged.
                dialog.Filter = "bitmapové obrázky (*.bmp)|*.bmp";
                if (dialog.ShowDialog() == DialogResult.OK)
                    pbButtonImage.Image = Image.FromFile(dialog.FileName);
            }
        }

        private void bClear_Click(object sender, EventArgs e)
        {
            pbButtonImage.Image = null;
        }

        private void bColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // Starting from the current button colour means cancelling changes nothing and
                // lets the user adjust the existing colour.
                dialog.Color = bColor.BackColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                    bColor.BackColor = dialog.Color;
            }
        }
    }
}
