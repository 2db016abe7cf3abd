/*
 * Shows one customer's activity discounts in a three-column grid and sends additions and removals
 * through that customer. FiltrCustomer must be set before FillRows, Add or Remove is called. Rows
 * come from the customer's own ActivityDiscount collection, while look-ups by id go to the shared
 * discount list. Up and Down always return null, so these rows are never reordered.
 */
using System;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Grid source for the discounts, passes and punch cards of the customer in FiltrCustomer; the
    /// customer's and the activity's cached lists are kept in step with the shared list.
    /// </summary>
    public class TableActivityDiscount_Customer : TableProvider
    {
        /// <summary>
        /// Customer whose discounts are listed and changed; this class never assigns it.
        /// </summary>
        public Customer FiltrCustomer;

        public override DataGridViewColumn[] Columns()
        {
            DataGridViewColumn[] columns = new DataGridViewColumn[3];
            DataGridViewColumn tempColumn;
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "Id";
            tempColumn.Name = "Id";
            tempColumn.HeaderText = "Id";
            tempColumn.Width = 30;
            columns[0] = tempColumn;
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "Activity";
            tempColumn.Name = "Activity";
            tempColumn.HeaderText = "Aktivita";
            tempColumn.Width = 150;
            columns[1] = tempColumn;
            tempColumn = new DataGridViewTextBoxColumn();
            tempColumn.DataPropertyName = "Discount";
            tempColumn.Name = "Discount";
            tempColumn.HeaderText = "Sleva";
            tempColumn.Width = 250;
            columns[2] = tempColumn;
            return columns;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            rows.Clear();
            foreach (ActivityDiscount ad in FiltrCustomer.ActivityDiscount)
            {
                // The second column shows the activity's ToString text and the third the
                // discount's own ToString text.
                string[] values = { ad.EntityID.ToString(), ad.Activity.ToString(), ad.ToString() };
                rows.Add(values);
            }
        }

        public override StoreableEntity getEntity(int id)
        {
            return SingleActivityDiscountList.Instance[id];
        }

        public override void Add(StoreableEntity s)
        {
            // The customer's side is changed first, then the activity's ActivityDiscount is set to
            // null; Remove does the same two steps, so both paths leave the activity's value
            // cleared after a change.
            FiltrCustomer.AddDiscount((ActivityDiscount)s);
            ((ActivityDiscount)s).Activity.ActivityDiscount = null;
        }

        public override string Remove(StoreableEntity s)
        {
            // Mirrors Add: the customer drops the discount, then the activity's ActivityDiscount
            // is cleared; the empty string is returned in every case.
            FiltrCustomer.RemoveDiscount((ActivityDiscount)s);
            ((ActivityDiscount)s).Activity.ActivityDiscount = null;
            return "";
        }

        public override StoreableEntity createEntity()
        {
            return new ActivityDiscount();
        }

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
