/*
 * Shows a demo window with a TileButtonPanel filled from a fixed array of 25 tiles. When a tile is
 * clicked, the label below shows that button's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenrarel.Windows.Forms;

namespace Fenrarel.Windows.Forms.Example
{
    /// <summary>
    /// 25 numbered items; every third has a colour, every fifth a picture as well.
    /// </summary>
    class NumberedTiles : ITileArray
    {
        /// <summary>
        /// One shared bitmap is drawn once in the constructor and handed to every fifth tile, so
        /// all picture tiles share this object.
        /// </summary>
        private readonly Image picture = new Bitmap(200, 150);

        public NumberedTiles()
        {
            using (Graphics g = Graphics.FromImage(picture))
                g.FillEllipse(Brushes.Orange, 50, 25, 100, 100);
        }

        public int Count()
        {
            return 25;
        }

        public TileInfo TileInfo(int index)
        {
            TileInfo tileInfo = new TileInfo();
            tileInfo.Text = "Položka " + index;
            // Index 15 divides by both 3 and 5, so its tile is green and has the picture. Index 10
            // gets only the picture and a white background.
            tileInfo.Color = index % 3 == 0 ? Color.LightGreen : Color.White;
            tileInfo.Image = index % 5 == 0 ? picture : null;
            tileInfo.TyleStyle = index % 5 == 0 ? TyleStyle.tsPictureText : TyleStyle.tsText;
            return tileInfo;
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "TileButtonPanel", ClientSize = new Size(640, 480) };
            Label clicked = new Label { Dock = DockStyle.Bottom, Height = 30, Text = "Klikněte na dlaždici" };
            TileButtonPanel tiles = new TileButtonPanel { Dock = DockStyle.Fill };
            tiles.TileArray = new NumberedTiles();
            // The sender is cast to Button, so the panel must raise TileClick with a Button as
            // sender, or the cast throws.
            tiles.TileClick += (sender, e) => clicked.Text = "Vybrána dlaždice " + ((Button)sender).Tag;
            form.Controls.Add(tiles);
            form.Controls.Add(clicked);
            Application.Run(form);
        }
    }
}
