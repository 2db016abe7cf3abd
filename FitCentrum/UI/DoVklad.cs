/*
 * Dialog for entering an amount to deposit on a customer account. Enter and Esc map to the OK and
 * Cancel buttons, and the caller reads nudCastka after the dialog closes. The caller may fill
 * tbZustatek before showing the dialog, and DoVklad_Load checks it then.
 */
namespace FitCentrum.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DoVklad : Form
    {
        private IContainer components;
        /// <summary>
        /// Its Value is the deposit amount to read back when the dialog result is OK.
        /// </summary>
        public NumericUpDown nudCastka;
        private Button bCancel;
        private Button bOK;
        private Label label1;
        private Label label2;
        private Label lZustatek;
        private Panel panel1;
        /// <summary>
        /// Filled by the caller before the form loads, and stays hidden while it is empty.
        /// </summary>
        public TextBox tbZustatek;

        public DoVklad()
        {
            this.InitializeComponent();
        }

        private void DoVklad_Load(object sender, EventArgs e)
        {
            // Any non-empty text the caller sets here before showing reveals the balance and its
            // red warning; the value itself is not checked.
            if (this.tbZustatek.Text != "")
            {
                this.tbZustatek.Visible = true;
                this.lZustatek.Visible = true;
            }
        }

        /// <summary>
        /// The amount defaults to 2500, steps by 100 and is kept within 1 to 999999.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudCastka = new NumericUpDown();
            this.label1 = new Label();
            this.bCancel = new Button();
            this.bOK = new Button();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.lZustatek = new Label();
            this.tbZustatek = new TextBox();
            this.nudCastka.BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.nudCastka.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudCastka.Location = new Point(202, 53);
            this.nudCastka.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudCastka.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCastka.Name = "nudCastka";
            this.nudCastka.Size = new Size(120, 20);
            this.nudCastka.TabIndex = 1;
            this.nudCastka.ThousandsSeparator = true;
            this.nudCastka.Value = new decimal(new int[] { 2500, 0, 0, 0 });
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(182, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Čáska vkládaná na zákaznický účet:";
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bCancel.BackColor = Color.FromArgb(255, 192, 192);
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.bCancel.Location = new Point(200, 10);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(150, 46);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Zrušit";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bOK.BackColor = Color.FromArgb(192, 255, 192);
            this.bOK.DialogResult = DialogResult.OK;
            this.bOK.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.bOK.Location = new Point(12, 10);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(170, 46);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "Vložit na účet";
            this.bOK.UseVisualStyleBackColor = false;
            this.panel1.BackColor = Color.FromArgb(192, 255, 255);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.bOK);
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 97);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(364, 70);
            this.panel1.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(332, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(20, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kč";
            this.lZustatek.AutoSize = true;
            this.lZustatek.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lZustatek.ForeColor = Color.Red;
            this.lZustatek.Location = new Point(12, 20);
            this.lZustatek.Name = "lZustatek";
            this.lZustatek.Size = new Size(188, 13);
            this.lZustatek.TabIndex = 4;
            this.lZustatek.Text = "Účet vykazuje záporný zůstatek";
            this.lZustatek.Visible = false;
            this.tbZustatek.Location = new Point(202, 17);
            this.tbZustatek.Name = "tbZustatek";
            this.tbZustatek.Size = new Size(120, 20);
            this.tbZustatek.TabIndex = 5;
            this.tbZustatek.Visible = false;
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(364, 167);
            this.Controls.Add(this.tbZustatek);
            this.Controls.Add(this.lZustatek);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudCastka);
            this.Name = "DoVklad";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Vklad na zákaznický účet";
            this.Load += new EventHandler(this.DoVklad_Load);
            this.nudCastka.EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
