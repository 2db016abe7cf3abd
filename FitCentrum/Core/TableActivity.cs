/*
 * Supplies the activities grid: it defines five text columns and fills the rows from the shared
 * activity list. It also adds, removes and reorders activities in that same list. Each activity's
 * place is held in RowOrder. Add appends with the next order number, and Up/Down swap order
 * numbers with the neighbour and then re-sort the list, so list position and RowOrder stay
 * matched. Every method works on SingleActivityList.Instance directly, so its changes show
 * wherever that list is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// The provider for the table of activities, ordered by RowOrder like the tiles
    /// </summary>
    public class TableActivity : TableProvider
    {
        public override DataGridViewColumn[] Columns()
        {
            // Column order here must match the order of values FillRows puts into each row: id,
            // order, name, description, enabled.
            DataGridViewColumn[] columns = new DataGridViewColumn[5];

            DataGridViewColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "Id";
            textColumn.Name = "Id";
            textColumn.HeaderText = "Id";
            textColumn.Width = 30;
            columns[0] = textColumn;

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "rowOrder";
            textColumn.Name = "rowOrder";
            textColumn.HeaderText = "Pořadí";
            textColumn.Width = 50;
            columns[1] = textColumn;

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "Name";
            textColumn.Name = "Name";
            textColumn.HeaderText = "Název";
            textColumn.Width = 120;
            columns[2] = textColumn;

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "Description";
            textColumn.Name = "Description";
            textColumn.HeaderText = "Popis";
            textColumn.Width = 200;
            columns[3] = textColumn;

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = "ActivityEnabled";
            textColumn.Name = "ActivityEnabled";
            textColumn.HeaderText = "Aktivní";
            textColumn.Width = 60;
            columns[4] = textColumn;

            return columns;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            rows.Clear();
            foreach (Activity activity in SingleActivityList.Instance.ListActivity)
            {
                // Values are added as strings in column order; the enabled flag is shown as the
                // text ano or ne rather than as a check box.
                string[] row = new string[] { activity.EntityID.ToString(), activity.RowOrder.ToString(), activity.Name, activity.Description, activity.ActivityEnabled ? "ano" : "ne" };
                rows.Add(row);
            }
        }

        public override StoreableEntity getEntity(int id)
        {
            return SingleActivityList.Instance[id];
        }

        /// <summary>
        /// A new activity goes after the last one.
        /// </summary>
        public override void Add(StoreableEntity s)
        {
            Activity activity = (Activity)s;
            List<Activity> list = SingleActivityList.Instance.ListActivity;
            // The new order is one past the last item's, not Count: orders 0, 1, 5 give the new
            // activity 6. This needs the list sorted by RowOrder so the last item holds the
            // highest number; an empty list starts at 0.
            activity.RowOrder = list.Count != 0 ? list[list.Count - 1].RowOrder + 1 : 0;
            list.Add(activity);
        }

        public override string Remove(StoreableEntity s)
        {
            SingleActivityList.Instance.ListActivity.Remove((Activity)s);
            return "";
        }

        public override StoreableEntity createEntity()
        {
            return new Activity();
        }

        public override StoreableEntity Up(StoreableEntity s)
        {
            List<Activity> list = SingleActivityList.Instance.ListActivity;
            int i = list.IndexOf((Activity)s);
            // IndexOf gives -1 when s is not in the list and 0 for the first item; both return
            // null, meaning nothing moved.
            return i > 0 ? Swap((Activity)s, list[i - 1]) : null;
        }

        public override StoreableEntity Down(StoreableEntity s)
        {
            List<Activity> list = SingleActivityList.Instance.ListActivity;
            int i = list.IndexOf((Activity)s);
            // The i >= 0 test stops an activity missing from the list from being swapped with
            // list[0]; the last item returns null.
            return i >= 0 && i < list.Count - 1 ? Swap((Activity)s, list[i + 1]) : null;
        }

        /// <summary>
        /// The two activities trade their order; the neighbour is returned, as it changed too.
        /// </summary>
        private Activity Swap(Activity activity, Activity neighbour)
        {
            // Example: orders 3 and 4 become 4 and 3, and the Sort below then places both items at
            // their new positions.
            int order = activity.RowOrder;
            activity.RowOrder = neighbour.RowOrder;
            neighbour.RowOrder = order;
            // Sorting the shared list in place makes later IndexOf calls in Up and Down see the
            // new positions.
            SingleActivityList.Instance.ListActivity.Sort();
            return neighbour;
        }
    }
}
