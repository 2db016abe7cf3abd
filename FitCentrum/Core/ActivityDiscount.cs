/*
 * Stores one customer's price arrangement for one activity: a percentage discount, a pass valid up
 * to a date, or a prepaid count, with nullable columns for the parts that do not apply. The
 * Activity object is fetched lazily from SingleActivityList by ActivityID and cached until the ID
 * changes. Entries can be copied with Clone and sorted by EntityID.
 */
using System;

namespace FitCentrum.Core
{
    [DBTable("ActivityDiscount", "")]
    public class ActivityDiscount : StoreableEntity, ICloneable, IComparable
    {
        int activityID;
        int customerID;
        double? discount;
 
        DateTime? prepaidPermanentFromDate;
        DateTime? prepaidPermanentToDate;
        int? prepaidCount;
        int? prepaidPass;
        

        /// <summary>
        /// Cache behind the Activity property; cleared whenever ActivityID is set.
        /// </summary>
        Activity activity;

        [DBForeinKey("Activity", "ID")]
        [DBColumn("activityID", System.Data.DbType.Int32, true)]
        public int ActivityID
        {
            get { return activityID; }
            // Dropping the cache here makes the next Activity read look the new ID up again.
            set { activityID = value; activity = null; IsChanged = true; ; }
        }
        [DBForeinKey("Customer", "ID")]
        [DBColumn("customerID", System.Data.DbType.Int32, true)]
        public int CustomerID
        {
            get { return customerID; }
            set { customerID = value; IsChanged = true; ; }
        }

        [DBColumn("discount", System.Data.DbType.Double, true)]
        public double? Discount
        {
            get { return discount; }
            set { discount = value; IsChanged = true; }
        }

        [DBColumn("prepaidPermanentFromDate", System.Data.DbType.Date, true)]
        public DateTime? PrepaidPermanentFromDate
        {
            get { return prepaidPermanentFromDate; }
            set { prepaidPermanentFromDate = value; IsChanged = true; }
        }

        [DBColumn("prepaidPermanentToDate", System.Data.DbType.Date, true)]
        public DateTime? PrepaidPermanentToDate
        {
            get { return prepaidPermanentToDate; }
            set { prepaidPermanentToDate = value; IsChanged = true; }
        }

        [DBColumn("prepaidCount", System.Data.DbType.Int32, true)]
        public int? PrepaidCount
        {
            get { return prepaidCount; }
            set { prepaidCount = value; IsChanged = true; }
        }
        [DBColumn("prepaidPass", System.Data.DbType.Int32, true)]
        public int? PrepaidPass
        {
            get { return prepaidPass; }
            set { prepaidPass = value; IsChanged = true; }
        }
        public Activity Activity
        {
            get
            {
                // Looked up once per ID, from SingleActivityList.Instance indexed by ActivityID.
                if (activity == null) { activity = SingleActivityList.Instance[ActivityID]; }
                return activity;
            }
            // Sets the ID before the cache, because the ID setter clears the cache; swapping the
            // two lines would leave it null. A null value throws when EntityID is read.
            set
            {
                this.ActivityID = value.EntityID;
                activity = value;
            }
        }

        public ActivityDiscount() : base() { }

        public ActivityDiscount(int entityID)
            : base(entityID)
        {
            ;
        }

        /// <summary>
        /// Inclusive test against the pass end date. The lifted comparison is false whenever
        /// PrepaidPermanentToDate is null, so a row with no end date never counts as before any
        /// date.
        /// </summary>
        public bool beforeDate(DateTime date)
        {
            return (date <= prepaidPermanentToDate);
        }

        public override string ToString()
        {
            // A missing end date falls back to tick zero, which shows as a date in year 1.
            DateTime end = prepaidPermanentToDate ?? new DateTime(0);
 
            // Checked in this order: discount, then pass, then punch card. Passes and punch
            // cards hold no discount.
            if (discount != null)
                return "sleva " + discount + "%";
            else if (prepaidCount == null)
                return "permanentka do " + end.ToLongDateString();
            else
                return "kontovka na " + prepaidCount;
        }
        /// <summary>
        /// Shallow copy: every field, including the base entity's fields and the cached Activity
        /// reference, is copied, so the clone shares the same Activity object.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Orders by EntityID alone. obj must be an ActivityDiscount, otherwise the cast throws; a
        /// null obj throws as well.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (EntityID < ((ActivityDiscount)obj).EntityID) return -1;
            if (EntityID > ((ActivityDiscount)obj).EntityID) return +1;
            return 0;
        }
    }
}
