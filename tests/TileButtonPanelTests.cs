/*
 * Checks how TileButtonPanel pages 25 numbered items. In a grid of 12 cells, the first page holds
 * items and a > tile, and later pages start with <. Clicking a tile selects its item, marks its
 * border red and raises TileClick. Resizing rebuilds the tiles at the new width.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fenrarel.Windows.Forms;
using Xunit;

namespace FitCentrum.Tests
{
    /// <summary>
    /// Paging and selection of the tile grid, on its default 3 x 4 cells.
    /// </summary>
    public class TileButtonPanelTests
    {
        /// <summary>
        /// An item source of 25 tiles, each showing its own index as text.
        /// </summary>
        class Numbers : ITileArray
        {
            public int Count() { return 25; }
            public TileInfo TileInfo(int index) { return new TileInfo { Text = index.ToString() }; }
        }

        private static string[] Texts(TileButtonPanel panel)
        {
            // The tiles sit, in display order, in the panel's first child control.
            return panel.Controls[0].Controls.Cast<Button>().Select(b => b.Text).ToArray();
        }

        [Fact]
        public void PagesWithScrollTilesAndSelectsTheClickedItem()
        {
            using (Form form = new Form { ClientSize = new Size(463, 294) })
            {
                TileButtonPanel panel = new TileButtonPanel { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                panel.TileArray = new Numbers();
                // The first page holds items 0–10 in 11 cells, with > in the twelfth.
                Assert.Equal(Enumerable.Range(0, 11).Select(i => i.ToString()).Concat(new[] { ">" }), Texts(panel));

                Button first = Modal.Tile(panel, "0");
                Modal.Tile(panel, ">").PerformClick();
                // A rebuild lets go of the tiles it replaces.
                Assert.True(first.IsDisposed);
                // Middle pages give one more cell to <, so only 11–20 fit.
                Assert.Equal(new[] { "<" }.Concat(Enumerable.Range(11, 10).Select(i => i.ToString())).Concat(new[] { ">" }), Texts(panel));
                Modal.Tile(panel, ">").PerformClick();
                // The last page shows < and the remaining items 21–24, with no > since nothing
                // follows.
                Assert.Equal(new[] { "<", "21", "22", "23", "24" }, Texts(panel));
                Modal.Tile(panel, "<").PerformClick();

                object clicked = null;
                panel.TileClick += (sender, e) => clicked = sender;
                Modal.Tile(panel, "13").PerformClick();
                Button tile = Modal.Tile(panel, "13");
                Assert.Equal(13, panel.SelectedTile);
                // TileClick's sender is the clicked button, whose Tag holds the item index.
                Assert.Equal(13, ((Button)clicked).Tag);
                Assert.Equal(Color.Red.ToArgb(), tile.FlatAppearance.BorderColor.ToArgb());
                // A tile that is not selected keeps a gray border.
                Assert.Equal(Color.Gray.ToArgb(), Modal.Tile(panel, "12").FlatAppearance.BorderColor.ToArgb());

                // A resize rebuilds the tiles for the new size.
                form.ClientSize = new Size(800, 600);
                Application.DoEvents();
                // At 800 wide, each of the 4 columns is 800 / 4 = 200 wide.
                Assert.Equal(200, Modal.Tile(panel, "13").Width);
                // Tiles narrower than ten pixels still get a font.
                panel.Dock = DockStyle.None;
                panel.Width = 30;
                // At width 30, each tile is 30 / 4 = 7.5, cut down to 7.
                Assert.Equal(7, Modal.Tile(panel, "13").Width);
            }
        }
    }
}
