/*
 * Defines the CustomerType entity and the shared list of discounts that depend on the amount of
 * money. CustomerType keeps three string columns, and every setter flags the entity as changed.
 * Its discount list is read from another shared singleton on first use. SingleDiscountByAmountList
 * is one lock-guarded instance that turns stored rows into sorted DiscountByAmount objects, and it
 * can be searched by ID or by an amount range. TableDiscountByAmount hands grid columns, rows,
 * lookups and in-memory add or remove calls over to that same instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FitCentrum.Store;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.Core
{
    /// <summary>
    /// Each setter stores the value and sets IsChanged, even if the new value equals the old one,
    /// so any assignment marks the entity as modified.
    /// </summary>
    [DBTable("CustomerType")]

    public class CustomerType : StoreableEntity
    {

        private string description;

        [DBColumn("description", System.Data.DbType.String)]
        public string Description
        {
            get { return description; }
            set { description = value; IsChanged = true; }
        }

        private string name;

        [DBColumn("name", System.Data.DbType.String)]
        public string Name
        {
            get { return name; }
            set { name = value; IsChanged = true; }
        }

        private string note;

        [DBColumn("note", System.Data.DbType.String)]
        public string Note
        {
            get { return note; }
            set { note = value; IsChanged = true; }
        }

	
        List<CustomerTypeDiscount> customerTypeDiscount;

        /// <summary>
        /// Loaded on first read and kept; any assignment only drops it, so the next read reloads
        /// it from the shared discount list.
        /// </summary>
        public List<CustomerTypeDiscount> CustomerTypeDiscount
        {
            get 
            {
                if (customerTypeDiscount == null)
                    customerTypeDiscount = SingleCustomerTypeDiscountList.Instance.getCustomerTypeDiscountListByCustType(EntityID);
                return customerTypeDiscount; 
            }
            // The assigned value is discarded.
            set { customerTypeDiscount = null; }
        }
	

        #region constructors

        public CustomerType() { }
        public CustomerType(int id) : base(id) { }

        #endregion

        public override string ToString()
        {
            // Display controls that call ToString show the Name, and a null Name gives null.
            return Name;
        }
    }




    /// <summary>
    /// Holds one shared copy of the amount-range discount definitions for the whole process, which
    /// TableDiscountByAmount and the amount lookup both read.
    /// </summary>
    [DBTable("DiscountByAmountOfMoneyDefinition")]
    public sealed class SingleDiscountByAmountList : StoreableEntityList
    {
        #region Singleton

        /// <summary>
        /// volatile makes sure that a thread that sees a non-null instance also sees it fully
        /// constructed, which the double-checked locking below relies on.
        /// </summary>
        private static volatile SingleDiscountByAmountList instance;
        private static object syncRoot = new Object();

        private SingleDiscountByAmountList() : base(true) { }

        public static SingleDiscountByAmountList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // A second check inside the lock, so two threads that both saw null do not
                        // build two instances.
                        if (instance == null)
                            instance = new SingleDiscountByAmountList();
                    }
                }

                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Stays null until ConvertToChild runs, so the indexer, the amount lookup and FillRows
        /// need that call to have happened first.
        /// </summary>
        List<DiscountByAmount> listDiscountByAmount;

        /// <summary>
        /// Replaces the whole typed list with a new DiscountByAmount for each stored entity ID,
        /// then sorts it by DiscountByAmount's own comparison. Items added to the old list through
        /// ListDiscountByAmount are lost at that point.
        /// </summary>
        internal override void ConvertToChild()
        {
            listDiscountByAmount = new List<DiscountByAmount>();
            DiscountByAmount dod;
            foreach (StoreableEntity s in entityList)
            {
                dod = new DiscountByAmount(s.EntityID);
                listDiscountByAmount.Add(dod);
            }

            listDiscountByAmount.Sort();
        }

        public List<DiscountByAmount> ListDiscountByAmount
        {
            get { return listDiscountByAmount; }
        }

        /// <summary>
        /// A linear search that returns the first item with a matching EntityID, or null when none
        /// matches.
        /// </summary>
        public DiscountByAmount this[int id]
        {
            get 
            {
                foreach (DiscountByAmount item in listDiscountByAmount)
                {
                    if (id == item.EntityID)
                        return item;
                }
                return null;
            }
        }

        /// <summary>
        /// Walks the sorted list and returns the first range whose bounds, both inclusive, contain
        /// amount. If ranges overlap, the earlier one wins. Example: with ranges 0–999 and
        /// 1000–4999, an amount of 1000 skips the first and returns the second, and 5000 returns
        /// null.
        /// </summary>
        internal DiscountByAmount getDiscountByAmountOfMoneyDefinition(double amount)
        {
            foreach (DiscountByAmount d in ListDiscountByAmount)
            {
                if (d.AmountFrom <= amount && amount <= d.AmountTo)
                    return d;
            }
            return null;
        }

        /// <summary>
        /// Clears the grid, then adds one row of four strings per discount, in the same order as
        /// the columns from TableDiscountByAmount; the numbers are formatted with the current
        /// culture.
        /// </summary>
        public override void FillRows(DataGridViewRowCollection rows)
        {
            rows.Clear();

            foreach (DiscountByAmount d in listDiscountByAmount)
            {
                string[] nova = new string[] { 
                    d.EntityID.ToString(),
                    d.AmountFrom.ToString(),
                    d.AmountTo.ToString(),
                    d.Discount.ToString()
                };
                rows.Add(nova);
            }
        }

        public override void DeleteForein(string columnName, int value)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// Connects a grid to SingleDiscountByAmountList, and every operation works on that one shared
    /// instance.
    /// </summary>
    public class TableDiscountByAmount : TableProvider
    {
        public override DataGridViewColumn[] Columns()
        {
            // The column order here must match the order of the string arrays built in
            // SingleDiscountByAmountList.FillRows.
            DataGridViewColumn[] cols = new DataGridViewColumn[4];

            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id";
            col.Name = "Id";
            col.HeaderText = "Id";
            col.Width = 30;
            cols[0] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "AmountFrom";
            col.Name = "AmountFrom";
            col.HeaderText = "Vklad od";
            col.Width = 100;
            cols[1] = col;
            
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "AmountTo";
            col.Name = "AmountTo";
            col.HeaderText = "Vklad do";
            col.Width = 200;
            cols[2] = col;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Discount";
            col.Name = "Discount";
            col.HeaderText = "Sleva";
            col.Width = 80;
            cols[3] = col;

            return cols;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            SingleDiscountByAmountList.Instance.FillRows(rows);
        }

        public override StoreableEntity getEntity(int id)
        {
            return SingleDiscountByAmountList.Instance[id];
        }

        /// <summary>
        /// Changes only the in-memory list, then sorts it again so the amount lookup still scans
        /// ranges in sorted order.
        /// </summary>
        public override void Add(StoreableEntity s)
        {
            SingleDiscountByAmountList.Instance.ListDiscountByAmount.Add((DiscountByAmount)s);
            SingleDiscountByAmountList.Instance.ListDiscountByAmount.Sort();
        }

        /// <summary>
        /// Removes the item from memory only; an item that is not in the list is skipped without
        /// any error, and the empty string is always returned.
        /// </summary>
        public override string Remove(StoreableEntity s)
        {
            SingleDiscountByAmountList.Instance.ListDiscountByAmount.Remove((DiscountByAmount)s);
            return "";
        }

        public override StoreableEntity createEntity()
        {
            return new DiscountByAmount();
        }


        /// <summary>
        /// Both Up and Down return null and do not move any item.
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
