/*
 * Builds the sitting grid and edits the shared SingleSittingList in memory. Columns defines four
 * columns in the order that SingleSittingList.FillRows writes its cells. Add gives a new sitting
 * the next row order, and Up and Down swap RowOrder with the neighbouring entry and then re-sort
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    public class TableSitting : TableProvider
    {
         public override DataGridViewColumn[] Columns()
        {
            DataGridViewColumn[] c = new DataGridViewColumn[4];
            c[0] = new DataGridViewTextBoxColumn();
            c[0].DataPropertyName = "Id";
            c[0].Name = "Id";
            c[0].HeaderText = "Id";
            c[0].Width = 30;
          
            c[1] = new DataGridViewTextBoxColumn();
            c[1].DataPropertyName = "rowOrder";
            c[1].Name = "rowOrder";
            c[1].HeaderText = "Pořadí";
            c[1].Width=30;
            
            c[2] = new DataGridViewTextBoxColumn();
            c[2].DataPropertyName = "Name";
            c[2].Name = "Name";
            c[2].HeaderText = "Název";
            c[2].Width = 100;
            
            c[3] = new DataGridViewTextBoxColumn();
            c[3].DataPropertyName = "Description";
            c[3].Name = "Description";
            c[3].HeaderText = "Popis";
            c[3].Width=200;

            return c;
        }

         public override void FillRows(DataGridViewRowCollection rows)
        {
            SingleSittingList.Instance.FillRows(rows);
        }


        public override StoreableEntity getEntity(int id) 
        {
        return SingleSittingList.Instance[id];
        }

        public override void Add(StoreableEntity s)
        {
            Sitting sitting = (Sitting)s;
            // The last entry is taken as holding the highest RowOrder: if it has 4, the new
            // sitting gets 5, and an empty list starts at 0; the sitting is appended without
            // re-sorting.
            if (SingleSittingList.Instance.ListSitting.Count != 0)
            {
                Sitting last = SingleSittingList.Instance.ListSitting[SingleSittingList.Instance.ListSitting.Count - 1];
                sitting.RowOrder = last.RowOrder + 1;
            }
            else
            {
                sitting.RowOrder = 0;
            }
           SingleSittingList.Instance.ListSitting.Add(sitting); 
            
        }

        public override string Remove(StoreableEntity s)
        {
            SingleSittingList.Instance.ListSitting.Remove((Sitting)s);
          // Returns an empty string whether or not the sitting was in the list.
          return "";
        }
        

        public override StoreableEntity createEntity()
        {
            return new Sitting();
        }

        /// <summary>
        /// Example: a sitting at index 2 with RowOrder 7 and its neighbour at index 1 with RowOrder
        /// 5 swap values to 5 and 7, and the sort then swaps their positions; the neighbour is
        /// returned. Index 0 returns null, and so does a sitting not in the list, because IndexOf
        /// gives -1.
        /// </summary>
        public override StoreableEntity Up(StoreableEntity s)
        {
            Sitting sitting = (Sitting)s;
            int index = SingleSittingList.Instance.ListSitting.IndexOf(sitting);
            if (index > 0)
            {
                 Sitting smaller = SingleSittingList.Instance.ListSitting[index - 1];
                int temp = sitting.RowOrder;
                sitting.RowOrder = smaller.RowOrder;
                smaller.RowOrder = temp;
                // Re-sorting is needed so that list positions follow the swapped RowOrder values
                // for the next Up, Down, Add or tile lookup.
                SingleSittingList.Instance.ListSitting.Sort();
                return smaller;
            }
            return null;
        }

        public override StoreableEntity Down(StoreableEntity s)                        
        {
            Sitting sitting = (Sitting)s;
            int index = SingleSittingList.Instance.ListSitting.IndexOf(sitting);
            // The last entry has no larger neighbour, so it gets null.
            if (index < SingleSittingList.Instance.ListSitting.Count - 1)
            {
                Sitting bigger = SingleSittingList.Instance.ListSitting[index + 1];
                int temp = sitting.RowOrder;
                sitting.RowOrder = bigger.RowOrder;
                bigger.RowOrder = temp;
                // Re-sorts so list positions reflect the swap, as in Up.
                SingleSittingList.Instance.ListSitting.Sort();
                return bigger;
            }
            return null;
        }
    }
}
