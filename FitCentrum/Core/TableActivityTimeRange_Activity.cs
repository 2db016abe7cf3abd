/*
 * Feeds a DataGridView with the time ranges of one activity, reading and editing the shared
 * SingleActivityTimeRangeList cache. Columns defines four text columns, and FillRows fills them
 * from the cache filtered by FiltrActivity. Add and Remove change only the cached list and clear
 * the owning Activity's ActivityTimeRange; neither touches the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    public class TableActivityTimeRange_Activity:TableProvider
    {
        /// <summary>
        /// Must be non-null before FillRows runs, because filtering reads its EntityID.
        /// </summary>
        public Activity FiltrActivity;

        public override DataGridViewColumn[] Columns()
        {
            // The order here must match the values array built in FillRows: Id, TimeFrom, TimeTo,
            // ActivityPrice.
            DataGridViewColumn[] columns = new DataGridViewColumn[4];
            // Column Id
            DataGridViewColumn tempColumn;
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "Id";
            tempColumn.Name = "Id";
            tempColumn.HeaderText = "Id";
            tempColumn.Width = 30;
            columns[0] = tempColumn;
            // Column TimeFrom
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "TimeFrom";
            tempColumn.Name = "TimeFrom";
            tempColumn.HeaderText = "Čas od";
            tempColumn.Width = 100;
            columns[1] = tempColumn;
            // Column TimeTo
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "TimeTo";
            tempColumn.Name = "TimeTo";
            tempColumn.HeaderText = "Čas do";
            tempColumn.Width = 200;
            columns[2] = tempColumn;
            // Column ActivityPrice
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "ActivityPrice";
            tempColumn.Name = "ActivityPrice";
            tempColumn.HeaderText = "Cena aktivity";
            tempColumn.Width = 80;
            columns[3] = tempColumn;
            return columns;
        }
        /// <summary>
        /// Naplní riadky v DataGridView
        /// </summary>
        /// <param name="rows">Riadky z DataGridView</param>
        public override void FillRows(DataGridViewRowCollection rows)
        {
            List<ActivityTimeRange> list = SingleActivityTimeRangeList.Instance.FiltrByActivity(FiltrActivity);
            // Rows are cleared first, so refilling after an Add or Remove replaces the grid
            // instead of appending duplicates.
            rows.Clear();
            foreach (ActivityTimeRange a in list)
            {
                // Each value is turned into text with ToString, so the grid shows strings in the
                // default format of each property type.
                String[] values = { a.EntityID.ToString(), a.TimeFrom.ToString(), a.TimeTo.ToString(), a.ActivityPrice.ToString()};
                rows.Add(values);
            }
        }
        /// <summary>
        /// Vráti StoreableEntity podľa EntityID
        /// </summary>
        /// <param name="id">EntityID</param>
        /// <returns>EntityID</returns>
        public override StoreableEntity getEntity(int id)
        {
            // Returns null when the ID is not in the cache.
            return SingleActivityTimeRangeList.Instance[id];
        }

        /// <summary>
        /// Pridá Entitu do dátového zdroja.
        /// </summary>
        /// <param name="s">StoreableEntity</param>
        public override void Add(StoreableEntity s)
        {
            SingleActivityTimeRangeList.Instance.ListActivityTimeRange.Add((ActivityTimeRange)s);
            // Re-sorted after appending so the cache keeps the order ConvertToChild established.
            SingleActivityTimeRangeList.Instance.ListActivityTimeRange.Sort();
            ((ActivityTimeRange)s).Activity.ActivityTimeRange = null;
        }
        /// <summary>
        /// Vymaže Entitu z Dátového zdroja.
        /// </summary>
        /// <param name="s">StoreableEntity</param>
        /// <returns>EntityID zasiahnuteho/i radku/u</returns>
        public override String Remove(StoreableEntity s)
        {
            // Only the cached list is changed; the return value is always an empty string.
            SingleActivityTimeRangeList.Instance.ListActivityTimeRange.Remove((ActivityTimeRange)s);
            ((ActivityTimeRange)s).Activity.ActivityTimeRange = null;
            return "";
        }
        public override StoreableEntity createEntity()
        {
            return new ActivityTimeRange();
        }
        /// <summary>
        /// This provider does not support moving items: Up and Down return null, and the sorted
        /// order is kept.
        /// </summary>
        public override StoreableEntity Up(StoreableEntity s)
        {
            return null;
        }
        public override StoreableEntity Down(StoreableEntity s)
        {
            return null;
        }
    }
}
