/*
 * A single shared list of activity discounts, created lazily on first access to Instance and
 * filled by ConvertToChild from the entities held in the base list's entityList. The indexer and
 * the activity, customer and combined lookups all scan that list one entry at a time, so
 * listActivityDiscount must be built before any of them runs; a foreach over the null field throws
 * NullReferenceException. DeleteForein uses reflection to find discounts whose named integer
 * property equals a value, then drops them from the list and deletes each one.
 */
using System;
using System.Collections.Generic;

namespace FitCentrum.Core
{
    [DBTable("ActivityDiscount", "")]
    public sealed class SingleActivityDiscountList : StoreableEntityList
    { 
        /// <summary>
        /// Declared volatile so that, together with the second null check inside the lock, threads
        /// racing on first access create a single instance and each sees the finished reference.
        /// </summary>
        private static volatile SingleActivityDiscountList instance;
        private static object syncRoot = new Object();

        private List<ActivityDiscount> listActivityDiscount;

        public List<ActivityDiscount> ListActivityDiscount
        {
            get { return listActivityDiscount; }
        }

        private SingleActivityDiscountList() : base(true) { }

        public static SingleActivityDiscountList Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SingleActivityDiscountList();
                    }
                }
                return instance;
            }
        }

        internal override void ConvertToChild()
        {
            listActivityDiscount = new List<ActivityDiscount>();
            foreach (StoreableEntity i in entityList)
            {
                // Only the EntityID of each base entity is used; a fresh ActivityDiscount is
                // constructed from that id.
                ActivityDiscount prod = new ActivityDiscount(i.EntityID);
                listActivityDiscount.Add(prod);
            }
        }

        /// <summary>
        /// Returns the first discount with this EntityID, or null when none matches.
        /// </summary>
        public ActivityDiscount this[int id]
        {
            get
            {
                foreach (ActivityDiscount ad in listActivityDiscount)
                {
                    if (id == ad.EntityID)
                        return ad;
                }
                return null;
            }
        }

        internal List<ActivityDiscount> getActivityDiscountListByActivity(Activity act)
        {
            List<ActivityDiscount> res = new List<ActivityDiscount>();
            foreach (ActivityDiscount ad in ListActivityDiscount)
            {
                if (ad.ActivityID == act.EntityID)
                {
                    res.Add(ad);
                }
            }
            return res;
        }

        internal List<ActivityDiscount> getActivityDiscountListByCustomer(Customer cust)
        {
            List<ActivityDiscount> res = new List<ActivityDiscount>();
            foreach (ActivityDiscount ad in ListActivityDiscount)
            {
                if (ad.CustomerID == cust.EntityID)
                {
                    res.Add(ad);
                }
            }
            return res;
        }

        /// <summary>
        /// Narrows to the customer's discounts first, then keeps scanning without stopping, so if
        /// two discounts both match the activity the later one in list order is returned; null when
        /// none match.
        /// </summary>
        internal ActivityDiscount getActivityDiscountByActivityAndCusomer(Activity act, Customer cust)
        {
            List<ActivityDiscount> ADL = getActivityDiscountListByCustomer(cust);
            ActivityDiscount res = null;
            foreach (ActivityDiscount ad in ADL)
            {
                if (ad.ActivityID == act.EntityID)
                {
                    res = ad;
                }
            }
            return res;
        }


        public override void DeleteForein(string columnName, int value)
        {
            // GetProperties returns only public properties, and the match below compares names
            // exactly, so a columnName with different casing or no matching property removes
            // nothing.
            System.Reflection.PropertyInfo[] props = typeof(ActivityDiscount).GetProperties();

            // Matches are gathered first because removing from ListActivityDiscount while the
            // foreach is enumerating it would throw InvalidOperationException.
            List<StoreableEntity> temp = new List<StoreableEntity>();
            foreach (ActivityDiscount i in ListActivityDiscount)
                foreach (System.Reflection.PropertyInfo pi in props)
                {
                    if (pi.Name == columnName)
                    {
                        object val = pi.GetValue(i, null);
                        // The value is unboxed to int, so a column naming a property of another
                        // type throws InvalidCastException here.
                        if ((int)val == value)
                            temp.Add(i);
                    }
                }
            foreach (StoreableEntity i in temp)
            {
                ListActivityDiscount.Remove((ActivityDiscount)i);
                // Each match leaves the in-memory list before deleteEntity runs on it.
                i.deleteEntity();
            }
        }
    }
}
