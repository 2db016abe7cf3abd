/*
 * Stores a percentage discount that applies to one customer type within one activity time range.
 * Both linked objects are read lazily by ID from their single list instances and then cached.
 * Their setters also clear the cached discount lists on both the old and the new object. ToString
 * joins both objects and the percentage into one line.
 */
using System;

namespace FitCentrum.Core
{
    [DBTable("CustomerTypeDiscount", "")]
    public class CustomerTypeDiscount : StoreableEntity
    {

        /// <summary>
        /// Percentage shown by ToString with a trailing % sign, so 15 prints as "15 %".
        /// </summary>
        double discount;
        int activityTimeRangeID;
        /// <summary>
        /// No foreign-key attribute is declared on this column, unlike ActivityTimeRangeID.
        /// </summary>
        int customerTypeID;

        ActivityTimeRange activityTimeRange;
        CustomerType customerType;

        [DBColumn("discount", System.Data.DbType.Double, true)]
        public double Discount
        {
            get { return discount; }
            set { discount = value; IsChanged = true; ; }
        }

        [DBForeinKey("ActivityTimeRange", "ID")]
        [DBColumn("activityTimeRangeID", System.Data.DbType.Int32, true)]
        public int ActivityTimeRangeID
        {
            get { return activityTimeRangeID; }
            // Writing the ID directly keeps any cached activityTimeRange, so ActivityTimeRange_
            // goes on returning the old object. Once the range has been read, change the link
            // through ActivityTimeRange_.
            set { activityTimeRangeID = value; IsChanged = true; ; }
        }
        [DBColumn("customerTypeID", System.Data.DbType.Int32, true)]
        public int CustomerTypeID
        {
            get { return customerTypeID; }
            set { customerTypeID = value; IsChanged = true; ; }
        }

        public ActivityTimeRange ActivityTimeRange_
        {
            get
            {
                if (activityTimeRange == null) { activityTimeRange = SingleActivityTimeRangeList.Instance[ActivityTimeRangeID]; }
                return activityTimeRange;
            }
            set
            {
                // Keeps the stored key and the cached object in step. A null value throws here,
                // because EntityID is read before anything is assigned. The range left and the
                // range taken drop their cached discounts, so the next sale sees the change.
                if (activityTimeRange != null) activityTimeRange.ListCustomerTypeDiscount = null;
                this.ActivityTimeRangeID = value.EntityID;
                this.activityTimeRange = value;
                value.ListCustomerTypeDiscount = null;
            }
        }

        public CustomerType CustomerType_
        {
            get
            {
                if (customerType == null) { customerType = SingleCustomerTypeList.Instance[CustomerTypeID]; }
                return customerType;
            }
            // Same steps as ActivityTimeRange_: the old type drops its CustomerTypeDiscount, the
            // ID is set, the object is cached, and the new type drops its CustomerTypeDiscount
            // too. A null value throws when EntityID is read.
            set
            {
                if (customerType != null) customerType.CustomerTypeDiscount = null;
                this.CustomerTypeID = value.EntityID;
                this.customerType = value;
                value.CustomerTypeDiscount = null;
            }
        }


        public CustomerTypeDiscount() : base() { }

        public CustomerTypeDiscount(int entityID)
            : base(entityID)
        {
            ;
        }

        public override string ToString()
        {
            // Reading both navigation properties here can start their list lookups; a discount of
            // 10 ends the text with "10 %".
            return ActivityTimeRange_.ToString() + "   " + CustomerType_.ToString() + "   " + this.discount.ToString() + " %";
        }
    }
}
