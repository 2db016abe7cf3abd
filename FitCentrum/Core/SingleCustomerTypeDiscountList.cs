/*
 * Keeps one process-wide, lazily created list of customer-type discounts. ConvertToChild rebuilds
 * it from the inherited entityList as CustomerTypeDiscount objects, and the indexer, the two
 * filters, FillRows and DeleteForein then work on that list, so ConvertToChild must run first.
 * DeleteForein picks discounts by a property named at run time and both removes and deletes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Data;


namespace FitCentrum.Core
{
    [DBTable("CustomerTypeDiscount","")]
    public sealed class SingleCustomerTypeDiscountList : StoreableEntityList
    {
        /// <summary>
        /// Volatile, so a thread that reads it outside the lock sees an instance that has been
        /// fully constructed.
        /// </summary>
        private static volatile SingleCustomerTypeDiscountList instance=null;
        private static object syncRoot = new Object();

        private List<CustomerTypeDiscount> listCustomerTypeDiscount;
        public List<CustomerTypeDiscount>  ListCustomerTypeDiscount { get { return listCustomerTypeDiscount; } }

        /// <summary>
        /// Private, so objects can be created only through Instance.
        /// </summary>
        private SingleCustomerTypeDiscountList() : base(true) { }

        public static SingleCustomerTypeDiscountList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This second check inside the lock stops two threads that both saw null
                        // from each creating an instance.
                        if (instance == null)
                            instance = new SingleCustomerTypeDiscountList();
                    }
                }

                return instance;
            }
        }

        internal override void ConvertToChild()
        {
            // Builds a new list instead of adding to the old one, so calling this again discards
            // any changes that were made only to the previous list.
            listCustomerTypeDiscount = new List<CustomerTypeDiscount>();

            foreach (StoreableEntity e in entityList)
            {
                CustomerTypeDiscount item = new CustomerTypeDiscount(e.EntityID);
                listCustomerTypeDiscount.Add(item);
            }
        }

        public CustomerTypeDiscount this[int id]
        {
            // Linear search by EntityID that returns null for an unknown id, so callers must check
            // the result.
            get
            {
                foreach (CustomerTypeDiscount ce in listCustomerTypeDiscount)
                {
                    if (id == ce.EntityID)
                    {
                        return ce;
                    }
                }

                return null;
            }
            // Overwrites the element with the matching EntityID at the same position; if the id is
            // unknown, the list is unchanged and the value is dropped.
            set
            {
                int count = 0;
                foreach (CustomerTypeDiscount ce in listCustomerTypeDiscount)
                {
                    if (id == ce.EntityID)
                    {
                        listCustomerTypeDiscount[count] = value;
                        break;
                    }

                    count++;
                }
            }
        }


        /// <summary>
        /// Matches on CustomerTypeID rather than the discount's own EntityID, and returns a new
        /// list that is empty when nothing matches.
        /// </summary>
        internal List<CustomerTypeDiscount> getCustomerTypeDiscountListByCustType(int EntityID)
        {
            List<CustomerTypeDiscount> lc = new List<CustomerTypeDiscount>();

            foreach (CustomerTypeDiscount customerTypeDiscount in ListCustomerTypeDiscount)
            {
                if (customerTypeDiscount.CustomerTypeID == EntityID)
                {
                    lc.Add(customerTypeDiscount);
                }
            }
            return lc;
        }


        /// <summary>
        /// Same as the filter above, but compares ActivityTimeRangeID.
        /// </summary>
        internal List<CustomerTypeDiscount> getCustomerTypeDiscountListByActTimeRange(int EntityID)
        {
            List<CustomerTypeDiscount> lc = new List<CustomerTypeDiscount>();

            foreach (CustomerTypeDiscount customerTypeDiscount in ListCustomerTypeDiscount)
            {
                if (customerTypeDiscount.ActivityTimeRangeID == EntityID)
                {
                    lc.Add(customerTypeDiscount);
                }
            }
            return lc;
        }


        public override void FillRows(DataGridViewRowCollection rows)
        {
            // Clears first, so the grid shows only the current discounts.
            rows.Clear();

            ActivityTimeRange ac;

            foreach (CustomerTypeDiscount customerTypeDiscount in listCustomerTypeDiscount)
            {
                ac = customerTypeDiscount.ActivityTimeRange_;

                // Columns in order: discount ID, activity name, time from, time to, activity
                // price, customer type, discount.
                String[] row = new String[] {
                    customerTypeDiscount.EntityID.ToString(),
                    ac.Activity.Name,
                    ac.TimeFrom.ToString(),
                    ac.TimeTo.ToString(),
                    ac.ActivityPrice.ToString(),
                    customerTypeDiscount.CustomerType_.ToString(),
                    customerTypeDiscount.Discount.ToString()
                };
                rows.Add(row);
            }

        }


        public override void DeleteForein(string columnName, int value)
        {


            // Reflection lets the caller name the foreign-key column; the value read is cast to
            // int, so the named property must be an int.
            PropertyInfo[] properties = typeof(CustomerTypeDiscount).GetProperties();

            List<StoreableEntity> toDelete = new List<StoreableEntity>();

            foreach (CustomerTypeDiscount customerTypeDiscount in ListCustomerTypeDiscount)
            {
                foreach (PropertyInfo properti in properties)
                {
                    // obsahuje zadany reference?
                    if (properti.Name == columnName)
                    {
                        var vID = properti.GetValue(customerTypeDiscount, null);

                        if ((int)vID==value)
                        {
                            toDelete.Add(customerTypeDiscount);
                        }
                    }
                }
            }
            // Removal waits until after the scan because changing the list inside its own foreach
            // would throw InvalidOperationException.
            foreach (StoreableEntity o in toDelete)
            {
                ListCustomerTypeDiscount.Remove((CustomerTypeDiscount)o);
                o.deleteEntity();
            }


        }
    }
}
