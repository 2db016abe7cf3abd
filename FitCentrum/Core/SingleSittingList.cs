/*
 * A single shared list of sittings, created lazily on first access to Instance, filled by
 * ConvertToChild and sorted with Sitting's own ordering. It fills DataGridView rows for
 * TableSitting and, as an ITileArray, gives a tile's text, image and colour by its position in
 * that list. TableSitting changes the same list directly, so those positions follow its edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenrarel.Windows.Forms;
using System.Drawing;

namespace FitCentrum.Core
{
    [DBTable("Sitting", "")]
    public sealed class SingleSittingList : StoreableEntityList, ITileArray
    {
        /// <summary>
        /// Volatile plus the re-check under syncRoot keeps racing first callers from creating two
        /// instances.
        /// </summary>
        private static volatile SingleSittingList instance;
        private static object syncRoot = new Object();
        private List<Sitting> listSitting;

        public List<Sitting> ListSitting
        {
            get { return listSitting; }
        }


        private SingleSittingList() : base(true) { }

        public static SingleSittingList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SingleSittingList();
                    }
                }
                return instance;
            }
        }

        internal override void ConvertToChild()
        {
            listSitting = new List<Sitting>();
            foreach (StoreableEntity i in entityList)
            {
                Sitting sitting = new Sitting(i.EntityID);
                listSitting.Add(sitting);
            }
            // The default comparer puts the list in Sitting's own order; tile indices and
            // TableSitting's Up, Down and Add all depend on positions in this sorted list.
            listSitting.Sort();
        }

        public Sitting this[int id]
        {
            get
            {
                foreach (Sitting sit in listSitting)
                {
                    if (id == sit.EntityID)
                        return sit;
                }
                return null;
            }
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            // Existing rows are cleared first so repeated fills do not add the same sittings
            // twice.
            rows.Clear();
            foreach (Sitting i in listSitting)
            {
                // Cell order must match the columns built in TableSitting.Columns: Id, rowOrder,
                // Name, Description.
                string[] s = {
                           i.EntityID.ToString(),
                           i.RowOrder.ToString(),
                           i.Name, 
                           i.Description
                       };
                rows.Add(s);
            }
        }

  
        /// <summary>
        /// Deleting sittings by a related column value is a no-op.
        /// </summary>
        public override void DeleteForein(string columnName, int value)
        { }

        public int Count()
        {
            return ListSitting.Count;
        }

        public TileInfo TileInfo(int index)
        {
            TileInfo ti = new TileInfo();
            ti.Text = listSitting[index].Name;
            ti.Image = listSitting[index].ButtonImage;
            // ButtonColor holds a packed ARGB integer, which FromArgb turns into a Color.
            ti.Color = System.Drawing.Color.FromArgb(listSitting[index].ButtonColor);
           return ti;
        }
    }
}
