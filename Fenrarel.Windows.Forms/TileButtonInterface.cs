/*
 * Describes one tile (text, image, background colour and which of picture and text to show) and
 * the indexed source a tile panel reads tiles from; DemoTileArray is a fixed source of ten tiles
 * whose text is their index.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenrarel.Windows.Forms
    {
    public class TileInfo
        {
        public string Text;
        public System.Drawing.Image Image;
        public System.Drawing.Color Color;
        public TyleStyle TyleStyle;
        }

    public class DemoTileArray : ITileArray
        {
        public int Count() 
            {
            return 10;
            }
        public TileInfo TileInfo(int index)
            {
            TileInfo tileInfo= new TileInfo();
            tileInfo.Text= index.ToString();
            return tileInfo;
            }

        }
    
    public enum TyleStyle { tsNone, tsPicture, tsText, tsPictureText }

    public interface ITileArray
        {
        int Count();
        TileInfo TileInfo(int index);
        }
    }
