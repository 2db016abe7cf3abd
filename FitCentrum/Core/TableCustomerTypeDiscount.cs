/*
 * Defines the seven grid columns for customer type discounts and passes fill, lookup, add and
 * remove on to the shared SingleCustomerTypeDiscountList instance. The row text comes from that
 * list's FillRows, which clears the rows and writes seven strings in the same order as the columns
 * built here. createEntity hands out a blank discount for the caller to fill and pass to Add.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Grid definition for discounts; the edit operations act on SingleCustomerTypeDiscountList.
    /// </summary>
    public class TableCustomerTypeDiscount : TableProvider
    {
        /// <summary>
        /// Seven columns; indexes 0 to 6 correspond to the array built in
        /// SingleCustomerTypeDiscountList.FillRows.
        /// </summary>
        public override DataGridViewColumn[] Columns()
        {
            // The length of 7 must equal the number of strings in each row that the list's
            // FillRows adds.
            DataGridViewColumn[] c = new DataGridViewColumn[7];

            DataGridViewColumn col;
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id";
            col.Name = "Id";
            col.HeaderText = "Id";
            col.Width = 30;
            c[0] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Activity";
            col.Name = "Activity";
            col.HeaderText = "Aktivita";
            col.Width = 100;
            c[1] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TimeFrom";
            col.Name = "TimeFrom";
            col.HeaderText = "Čas od";
            col.Width = 100;
            c[2] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TimeTo";
            col.Name = "TimeTo";
            col.HeaderText = "čas do";
            col.Width = 100;
            c[3] = col;

            // Shows the time range's ActivityPrice unchanged; the discount has its own column at
            // index 6 and is not applied here.
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "ActivityPrice";
            col.Name = "ActivityPrice";
            col.HeaderText = "Základní cena";
            col.Width = 80;
            c[4] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "CustomerType";
            col.Name = "CustomerType";
            col.HeaderText = "Typ zákazníka";
            col.Width = 120;
            c[5] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Discount";
            col.Name = "Discount";
            col.HeaderText = "Sleva";
            col.Width = 50;
            c[6] = col;


            return c;
        }


        public override void FillRows(DataGridViewRowCollection rows)
        {
            SingleCustomerTypeDiscountList.Instance.FillRows(rows);
        }


        public override StoreableEntity getEntity(int id)
        {
            // Returns null when no discount has this id, because the list's indexer does.
            return SingleCustomerTypeDiscountList.Instance[id];
        }



        public override void Add(StoreableEntity s)
        {
            // The discount joins the singleton's list, so the next FillRows shows it; a
            // non-discount entity makes the cast throw.
            SingleCustomerTypeDiscountList.Instance.ListCustomerTypeDiscount.Add((CustomerTypeDiscount)s);
        }


        /// <summary>
        /// Always succeeds and returns an empty message; removal is in memory only, and the range
        /// and the customer type drop their cached discounts.
        /// </summary>
        public override string Remove(StoreableEntity s)
        {
            // ActivityTimeRange_ and CustomerType_ must both return objects, or the lines after
            // this one throw once the item has already left the list.
            SingleCustomerTypeDiscountList.Instance.ListCustomerTypeDiscount.Remove((CustomerTypeDiscount)s);
            ((CustomerTypeDiscount)s).ActivityTimeRange_.ListCustomerTypeDiscount = null;
            ((CustomerTypeDiscount)s).CustomerType_.CustomerTypeDiscount = null;
            return "";
        }


        public override StoreableEntity createEntity()
        {
            return new CustomerTypeDiscount();
        }

       
        /// <summary>
        /// Ordering is not supported; null means nothing moved.
        /// </summary>
        public override StoreableEntity Up(StoreableEntity s) { return null; }
        /// <summary>
        /// Down behaves like Up and never moves anything.
        /// </summary>
        public override StoreableEntity Down(StoreableEntity s) { return null; }

        
    }

}
