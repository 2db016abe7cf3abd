using System;
using System.Collections.Generic;
using Scimore.Data;
using System.Data;

namespace FitCentrum.Core
{
   /// <summary>
   /// Třída reprezentující časový úsek platnosti ceny určité aktivity
   /// </summary>
   [DBTable("ActivityTimeRange")]
   public class ActivityTimeRange : StoreableEntity, IComparable
   {
      #region Fields

      /// <summary>
      /// ID aktivity
      /// </summary>
      private int activityID;

      /// <summary>
      /// Cena aktivity
      /// </summary>
      private Double activityPrice;

      /// <summary>
      /// Čas, od kterého se provádí daná cena aktivity
      /// </summary>
      private TimeSpan timeFrom;

      /// <summary>
      /// Čas, do kterého se provádí daná cena aktivity
      /// </summary>
      private TimeSpan timeTo;


      /// <summary>
      /// Seznam slev pro každý typ zákazníka v dané aktivitě
      /// </summary>
      private List<CustomerTypeDiscount> listCustomerTypeDiscount;
      
      /// <summary>
      /// Aktivita, které je daný časový interval přiřazen
      /// </summary>
      private Activity activity;


      #endregion

      #region Public Properties

      /// <summary>
      /// ID aktivity
      /// </summary>
      [DBColumn("activityID", DbType.Int32, true)]
      [DBForeinKey("Activity", "ID")]
      public int ActivityID
      {
         get { return activityID; }
         set
         {
            activityID = value;
            // The cached activity is looked up again for the new ID.
            activity = null;
            IsChanged = true;
         }
      }

      /// <summary>
      /// Cena aktivity
      /// </summary>
      [DBColumn("activityPrice", DbType.Double, true)]
      public double ActivityPrice
      {
         get { return activityPrice; }
         set
         {
            activityPrice = value;
            IsChanged = true;
         }
      }

      /// <summary>
      /// Čas, od kterého se provádí daná cena aktivity
      /// </summary>
      [DBColumn("timeFrom", DbType.Time, true)]
      public TimeSpan TimeFrom
      {
         get { return timeFrom; }
         set
         {
            timeFrom = value;
            IsChanged = true;
         }
      }

      /// <summary>
      /// Čas, do kterého se provádí daná cena aktivity
      /// </summary>
      [DBColumn("timeTo", DbType.Time, true)]
      public TimeSpan TimeTo
      {
         get { return timeTo; }
         set
         {
            timeTo = value;
            IsChanged = true;
         }
      }


      /// <summary>
      /// Seznam slev pro každý typ zákazníka v dané aktivitě
      /// </summary>
      public List<CustomerTypeDiscount> ListCustomerTypeDiscount
      {
         get
         {
            if (listCustomerTypeDiscount == null)
            {
               // Loaded lazily on first read and cached; a list that is empty is cached too and
               // not reloaded.
               listCustomerTypeDiscount = SingleCustomerTypeDiscountList.Instance.getCustomerTypeDiscountListByActTimeRange(EntityID);
            }
            return listCustomerTypeDiscount;
         }
         set
         {
            // The assigned value is ignored; any assignment only clears the cache so the next read
            // reloads by this range's EntityID.
            listCustomerTypeDiscount = null;
         }
      }

      /// <summary>
      /// Aktivita, které je daný časový interval přiřazen
      /// </summary>
      public Activity Activity
      {
         get
         {
            // A null cached activity triggers a lookup by ActivityID, so a missing activity is
            // looked up again on every read.
            if (activity == null)
               activity = SingleActivityList.Instance[ActivityID];
            return activity;
         }

         set
         {
            // Setting ActivityID first also marks the entity changed; a null value throws here
            // before the cache is touched.
            ActivityID = value.EntityID;
            activity = value;
         }
      }


      #endregion


      #region Constructors

      /// <summary>
      /// Konstruktor vytvářející novou entitu
      /// </summary>
      public ActivityTimeRange()
      {
         this.IsNew = true;
      }

      /// <summary>
      /// Konstruktor vytvářející entitu podle existující nebo nové id
      /// </summary>
      public ActivityTimeRange(int entityID)
         : base(entityID)
      {
      }

      #endregion

      public override string ToString()
      {
         // Activity is read through the lazy getter, so this may trigger a lookup in the shared
         // activity list.
         if (this.Activity == null)
         {
            return "Error: toto časové pásmo nemá přiřazenu aktivitu";
         }
         else
            return this.Activity.ToString() + "   od " + TimeFrom.ToString() +
               " do " + TimeTo.ToString() + "   za " + this.ActivityPrice;
      }

      /// <summary>
      /// Vrací, zda je daný čas v rozmezí této aktivity
      /// </summary>
      public bool inRange(TimeSpan timeSpan)
      {
         // Both ends are inclusive: with 08:00 to 10:00, both 08:00 and 10:00 are in range. A
         // window whose TimeFrom is later than its TimeTo never matches, so spans across midnight
         // are not covered.
         if (timeSpan >= timeFrom && timeSpan <= timeTo)
            return true;
         return false;
      }

      public int CompareTo(object obj)
      {
         // Ordering compares the display text, so ranges sort by activity name first and then by
         // the TimeFrom text. TimeSpan text is zero-padded (08:00:00), so times of day sort in
         // time order. A null argument throws.
         return String.Compare(this.ToString(),obj.ToString());
      }
   }
}
