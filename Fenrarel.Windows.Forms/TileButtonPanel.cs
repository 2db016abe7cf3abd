/*
 * Shows the tiles of an ITileArray as a grid of flat buttons in a panel that fills the control,
 * and splits them into pages when there are more tiles than cells. CreateButtons throws the old
 * buttons away and builds the current page. It is called by the setters below, by a resize and by
 * each click, so all state lives in the fields. On a source with several pages, the first cell of
 * a non-first page becomes a "<" button and the last cell of a non-last page a ">" button, and
 * these move the page. Clicking a tile selects it, draws it with a red border and raises
 * TileClick.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

namespace Fenrarel.Windows.Forms
    {
    public class TileButtonPanel : UserControl
        {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel Panel;

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Component Designer generated code

        private void InitializeComponent()
            {
            Panel = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel.Location = new System.Drawing.Point(0, 0);
            Panel.Name = "Panel";
            Panel.Size = new System.Drawing.Size(463, 294);
            Panel.TabIndex = 0;
            // 
            // TileButtonPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Panel);
            Name = "TileButtonPanel";
            Size = new System.Drawing.Size(463, 294);
            ResumeLayout(false);
            }
        #endregion

        #region members
        /// <summary>
        /// The default grid is three rows by four columns; tileCount starts at 10 to match the demo
        /// source set in the constructor.
        /// </summary>
        private int tileRows = 3;
        private int tileColumns = 4;
        private int tileCount = 10;
        private int pageActual;
        /// <summary>
        /// Index of the selected tile within the whole source, not within the page; it starts at 0,
        /// so tile 0 has a red border until another tile is chosen.
        /// </summary>
        private int selectedTile;
        private ITileArray tileArray;
        #endregion

        #region general properties
        [System.ComponentModel.Description("Počet řádek"), 
        System.ComponentModel.Category("User Defined")]
        public int TileRows
            {
            get
                {
                return tileRows;
                }
            set
                {
                tileRows = value;
                // Each grid change rebuilds the buttons at once; the current page number is kept
                // as it is.
                CreateButtons();
                }
            }

        [System.ComponentModel.Description("Počet sloupců"), 
        System.ComponentModel.Category("User Defined")]
        public int TileColumns
            {
            get
                {
                return tileColumns;
                }
            set
                {
                tileColumns = value;
                CreateButtons();
                }
            }

        /// <summary>
        /// Page index counted from 0; the scroll buttons change it by one, and each change rebuilds
        /// the grid.
        /// </summary>
        public int PageActual
            {
            get
                {
                return pageActual;
                }
            set
                {
                pageActual = value;
                CreateButtons();
                }
            }

        public int SelectedTile
            {
            get
              {
              return selectedTile;
              }
            set
                {
                selectedTile = value;
                // -1 stores no selection without a rebuild, so the old red border stays on screen
                // until the next rebuild.
                if (selectedTile != -1)
                  CreateButtons();
                }
            }

        [System.ComponentModel.Description("Zdroj dat"), 
        System.ComponentModel.Category("User Defined")]
        public ITileArray TileArray
            {
            set
                {
                tileArray = value;
                // The count is read only here, so a later change in the source's Count is not seen
                // until the source is set again; the view returns to the first page.
                tileCount = tileArray.Count();
                pageActual = 0;
                CreateButtons();
                }
            }
        #endregion

        #region Event
        public delegate void NotifyClick(object sender, EventArgs e);

        /// <summary>
        /// Raised after a tile click, once the selection has changed; scroll buttons do not raise
        /// it.
        /// </summary>
        public event NotifyClick TileClick;
        #endregion

        public TileButtonPanel()
            {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Starts with the demo source, so a new panel shows ten tiles numbered 0 to 9.
            tileArray = new DemoTileArray();
            CreateButtons();
            }

        private enum typStranky { tsJedinna, tsPrvni, tsProstredni, tsPosledni }

        private typStranky TypStranky()
            {
            // Pages after the first hold rows*cols-2 tiles, because two cells go to scroll
            // buttons. With the 3x4 grid, 10 tiles fit on one page, while 25 tiles give 25/10+1 =
            // 3 pages.
            int pocetStranek= this.tileCount <= this.tileRows * this.TileColumns? 1: this.tileCount / (this.tileRows * this.TileColumns - 2) + 1;
            if (pocetStranek <= 1)
                return typStranky.tsJedinna;
            else if (this.pageActual == 0)
                return typStranky.tsPrvni;
            else if (this.pageActual == pocetStranek - 1)
                return typStranky.tsPosledni;
            else
                return typStranky.tsProstredni;
            }

        private void TlacitkoAkce(Button button, int index)
            {
            // The tag carries the tile's index in the source; CreateButtons and button_ClickAction
            // read it back, and scroll buttons use -1 and -2 instead.
            button.Tag = index;
            button.BackColor= tileArray.TileInfo(index).Color;
            // Font size follows tile width after integer division: a 115-pixel tile gives size 11,
            // and a tile narrower than ten pixels size 1.
            button.Font = new System.Drawing.Font("Arial", Math.Max(1, button.Size.Width / 10), FontStyle.Bold);
            button.ForeColor= System.Drawing.Color.Blue;
            button.FlatStyle= FlatStyle.Flat;
            button.FlatAppearance.BorderSize= 3;
            if (index == selectedTile)
                button.FlatAppearance.BorderColor= System.Drawing.Color.Red;
            else
                button.FlatAppearance.BorderColor= System.Drawing.Color.Gray;
            string text= tileArray.TileInfo(index).Text;
            System.Drawing.Image image= tileArray.TileInfo(index).Image;
            // tsNone, the enum's default value, shows both picture and text when they are set;
            // only tsText hides the picture and only tsPicture hides the text.
            if (tileArray.TileInfo(index).TyleStyle != TyleStyle.tsText && image != null)
                {
                button.TextAlign = ContentAlignment.BottomLeft;
                button.BackgroundImageLayout= ImageLayout.Stretch;
                // The picture is copied into a new 200x150 bitmap that belongs to this button, and
                // the copy is stretched over the tile.
                button.BackgroundImage= new Bitmap(image, new Size(200, 150));
                }
            if (tileArray.TileInfo(index).TyleStyle != TyleStyle.tsPicture && text != null)
                {
                button.Text= text;
                }
            button.Click += new EventHandler(this.button_ClickAction);
            }

        public void CreateButtons()
            {
            // The old tiles are let go with the pictures and fonts that they own; the scroll tiles
            // (tag below 0) use the panel's font.
            Control[] oldButtons = new Control[Panel.Controls.Count];
            Panel.Controls.CopyTo(oldButtons, 0);
            Panel.Controls.Clear();
            foreach (Control button in oldButtons)
                {
                if (button.BackgroundImage != null)
                    button.BackgroundImage.Dispose();
                // Every button built below is given an int tag, so this unboxing holds.
                if ((int)button.Tag >= 0)
                    button.Font.Dispose();
                button.Dispose();
                }
            // Setting Size in InitializeComponent raises OnResize before the constructor sets
            // tileArray, and that early rebuild ends here with an empty panel.
            if (tileArray == null)
                return;
            // Integer division: the 463x294 default gives 115x98 tiles, which leaves three pixels
            // unused on the right.
            int width = Panel.Width / tileColumns;
            int height = Panel.Height / tileRows;
            int count;
            // count is the source index the first cell stands for: 0 on the first or only page,
            // otherwise pageActual*(rows*cols-2).
            switch (TypStranky())
                {
                case typStranky.tsJedinna:
                    count = 0;
                    break;
                case typStranky.tsPrvni:
                    count = 0;
                    break;
                case typStranky.tsProstredni:
                    count = pageActual * (this.tileRows * this.TileColumns - 2);
                    break;
                case typStranky.tsPosledni:
                    count = pageActual * (this.tileRows * this.TileColumns - 2);
                    break;
                default:
                    count = 0;
                    break;
                }

            // count rises for every cell, scroll cells included. With 25 tiles in a 3x4 grid, page
            // 0 shows tiles 0-10 and ">", page 1 shows "<", tiles 11-20 and ">", and page 2 shows
            // "<" and tiles 21-24.
            for (int row = 0; row < tileRows; row++)
                for (int col = 0; col < tileColumns; col++)
                    {
                    // This break leaves only the inner loop; each later row breaks at once on its
                    // first cell, so the cells after the last tile stay empty.
                    if (count >= tileCount)
                        break;
                    Button button= new Button();
                    button.Size = new Size(width, height);
                    button.Location = new Point(col * width, row * height);
                    // prvni policko
                    if ((row == 0) && (col == 0))
                        {
                        switch (TypStranky())
                            {
                            case typStranky.tsJedinna:
                                TlacitkoAkce(button, count);
                                break;
                            case typStranky.tsPrvni:
                                TlacitkoAkce(button, count);
                                break;
                            case typStranky.tsProstredni:
                                button.Tag = -1;
                                button.Text = "<";
                                button.Click += new EventHandler(this.button_ClickScroll);
                                break;
                            case typStranky.tsPosledni:
                                button.Tag = -1;
                                button.Text = "<";
                                button.Click += new EventHandler(this.button_ClickScroll);
                                break;
                            }
                        }
                    // posledni policko
                    else if ((row == TileRows - 1) && (col == TileColumns - 1))
                        {
                        switch (TypStranky())
                            {
                            case typStranky.tsJedinna:
                                TlacitkoAkce(button, count);
                                break;
                            case typStranky.tsPrvni:
                                button.Tag = -2;
                                button.Text = ">";
                                button.Click += new EventHandler(this.button_ClickScroll);
                                break;
                            case typStranky.tsProstredni:
                                button.Tag = -2;
                                button.Text = ">";
                                button.Click += new EventHandler(this.button_ClickScroll);
                                break;
                            case typStranky.tsPosledni:
                                TlacitkoAkce(button, count);
                                break;
                            }
                        }
                    // Ostatni
                    else
                        TlacitkoAkce(button, count);
                    Panel.Controls.Add(button);
                    count++;
                    }
            }

        protected override void OnPaint(PaintEventArgs e)
            {
            // Calling the base class OnPaint
            base.OnPaint(e);
            }

        protected override void OnResize(EventArgs e)
            {
            // Create the buttons again when resizing our controls
            base.OnResize(e);
            // Rebuilding on resize makes tile size and font size follow the control's size.
            CreateButtons();
            }

        private void button_ClickScroll(object sender, EventArgs e)
            {
            // -1 marks the "<" button and -2 the ">" button; the PageActual setter rebuilds the
            // grid.
            if ((int)((Button)sender).Tag == -1)
                {
                PageActual--;
                }
            if ((int)((Button)sender).Tag == -2)
                {
                PageActual++;
                }
            }

        private void button_ClickAction(object sender, EventArgs e)
            {
            // Setting SelectedTile rebuilds the grid, so the clicked button has already been
            // removed and disposed when TileClick is raised with it as sender.
            SelectedTile = (int)((Button)sender).Tag;
            if (TileClick != null)
                TileClick(sender, e);
            }
        }
    }
