/*
 * Holds one entry of a visit's money and activity log as a stored row, with one mapped property
 * per column. Every setter writes its field and then raises IsChanged. ToString turns an entry
 * into a one-line text chosen by RecordType. Storno builds the matching reversal entry for the
 * same visit and stamps it with BussDateTime.Instance.DateTime().
 */
using System;

namespace FitCentrum.Core
{
    [DBTable("ActionLogRecord", "")]
    public class ActionLog : StoreableEntity
    {

        /// <summary>
        /// Key of the Visit row this entry belongs to, as the foreign-key attribute on VisitID
        /// declares.
        /// </summary>
        int visitID;
        double actualPrice;
        double activityPrice;
        bool discountApplied;
        /// <summary>
        /// Decides both the text that ToString builds and which reversal Storno produces.
        /// </summary>
        ActionLogType recordType;
        /// <summary>
        /// Amount shown only by MoneyAdditionToAccount and StornoAmount entries; every other priced
        /// type shows ActualPrice instead.
        /// </summary>
        double moneyAdded;
        DateTime timeStamp;
        string note;
        string activityName;



        [DBColumn("activityName", System.Data.DbType.String, true)]
        public string ActivityName
        {
            get { return activityName; }
            set { activityName = value; IsChanged = true; }
        }

        [DBColumn("activityPrice", System.Data.DbType.Double, true)]
        public double ActivityPrice
        {
            get { return activityPrice; }
            set { activityPrice = value; IsChanged = true; }
        }


        [DBColumn("actualPrice", System.Data.DbType.Double, true)]
        public double ActualPrice
        {
            get { return actualPrice; }
            set { actualPrice = value; IsChanged = true; }
        }

        [DBColumn("discountApplied", System.Data.DbType.Boolean, true)]
        public bool DiscountApplied
        {
            get { return discountApplied; }
            set { discountApplied = value; IsChanged = true; }
        }

        [DBColumn("moneyAdded", System.Data.DbType.Double, true)]
        public double MoneyAdded
        {
            get { return moneyAdded; }
            set { moneyAdded = value; IsChanged = true; }
        }

        [DBColumn("note", System.Data.DbType.String, true)]
        public string Note
        {
            get { return note; }
            set { note = value; IsChanged = true; }
        }

        [DBColumn("timeStamp", System.Data.DbType.DateTime, true)]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; IsChanged = true; }
        }


        [DBForeinKey("Visit", "ID")]
        [DBColumn("visitID", System.Data.DbType.Int32, true)]
        public int VisitID
        {
            get { return visitID; }
            set { visitID = value; IsChanged = true; }
        }


        /// <summary>
        /// The enum is stored as its Int32 value, so renumbering ActionLogType members would change
        /// how existing rows read back.
        /// </summary>
        [DBColumn("recordType", System.Data.DbType.Int32, true)]
        public ActionLogType RecordType
        {
            get { return recordType; }
            set { recordType = value; IsChanged = true; }
        }


        public ActionLog() : base()
        { }


        /// <summary>
        /// Sets EntityID first and only then calls loadEntity, so the load works on the requested
        /// key; the key is set here rather than passed to a base constructor.
        /// </summary>
        public ActionLog(int entityID) 
        {
            EntityID = entityID;
            this.loadEntity();
        }


        /// <summary>
        /// Money entries put the amount before the Kč label, so MoneyAdded 500 gives "500 Kč
        /// vklad". ActivityPermanent, ActivityKontovka and their two Storno types show text and the
        /// activity name without any amount. Some cases append activityName with no space, as in
        /// "250 Kč  kont. úč.Yoga".
        /// </summary>
        public override string ToString()
        {
            switch (this.RecordType)
            {
                case ActionLogType.MoneyAdditionToAccount:
                    return moneyAdded  + " Kč  vklad";

                case ActionLogType.ActivityPayment:
                    return actualPrice +" Kč  "+ activityName;

                case ActionLogType.ActivityPermanent:
                    return "Permanentka - " + activityName;

                case ActionLogType.ActivityKontovka:
                    return "Kontovka - " + activityName ;

                case ActionLogType.StornoAmount:
                    return moneyAdded + " Kč  storno vkladu" ;
                    
                case ActionLogType.StornoActivityPayment:
                    return actualPrice + " Kč  storno aktivity" ;
                    
                case ActionLogType.PermanentAccount:
                    return actualPrice + " Kč  perm. úč."+ activityName;
                    
                    
                case ActionLogType.PermanentCash:
                    return actualPrice + " Kč  perm. hot."+ activityName;

                
                 case ActionLogType.StornoPermAccount:
                    return actualPrice + " Kč  storno perm. úč.";

                    
                 case ActionLogType.StornoPermCash:
                    return actualPrice + " Kč  storno perm. hot.";

                    
                    case ActionLogType.KontAccount:
                    return actualPrice + " Kč  kont. úč." + activityName;


                case ActionLogType.KontCash:
                    return actualPrice + " Kč  kont. hot." + activityName;

                 case ActionLogType.StornoKontAccount:
                    return actualPrice + " Kč  storno kont. úč.";

                    
                 case ActionLogType.StornoKontCash:
                    return actualPrice + " Kč  storno kont. hot.";

                   case ActionLogType.RestaurantPayment:
                    return actualPrice + " Kč  " + activityName;

                 case ActionLogType.StornoRestaurant:
                    return actualPrice + " Kč  storno rest.";

                    
                case ActionLogType.StornoActivityPermanent:
                    return "Storno vstup na perm. " + activityName;

                    

                case ActionLogType.StornoActivityKontovka:
                    return "Storno vstup na kont. " + activityName;
            
            }

            // Any RecordType that has no case yields an empty string.
            return "";

        
        }

        /// <summary>
        /// Returns a new entry that reverses this one for the same visit; nothing here stores it,
        /// so the caller must save it. Amounts are copied unchanged, not negated: only the Storno
        /// record type marks the entry as a reversal.
        /// </summary>
        internal ActionLog Storno()
        {
            ActionLog retVal = new ActionLog();
            retVal.VisitID = this.VisitID;
            // Default label, kept for every reversal except ActivityPayment, ActivityPermanent and
            // ActivityKontovka, which copy the original name.
            retVal.ActivityName = "Storno";
            // Types without a case, such as a Storno entry itself, leave RecordType at its default
            // value and copy no amount.
            switch (this.RecordType)
            {
        
                // MoneyAdditionToAccount is the only case that copies MoneyAdded; all the other
                // cases copy ActualPrice.
                case ActionLogType.MoneyAdditionToAccount:
                    retVal.RecordType = ActionLogType.StornoAmount;
                    retVal.MoneyAdded = this.MoneyAdded;
                    break;

                case ActionLogType.ActivityPayment:
                    retVal.RecordType = ActionLogType.StornoActivityPayment;
                    retVal.ActualPrice = this.ActualPrice;
                    retVal.ActivityName = this.ActivityName;
                    break;

                case ActionLogType.PermanentAccount:
                    retVal.RecordType = ActionLogType.StornoPermAccount;
                    retVal.ActualPrice = this.ActualPrice;
                    break;

                case ActionLogType.PermanentCash:
                    retVal.RecordType = ActionLogType.StornoPermCash;
                    retVal.ActualPrice = this.ActualPrice;
                    break;

                case ActionLogType.RestaurantPayment:
                    retVal.RecordType = ActionLogType.StornoRestaurant;
                    retVal.ActualPrice = this.ActualPrice;
                    break;

                case ActionLogType.KontAccount:
                    retVal.RecordType = ActionLogType.StornoKontAccount;
                    retVal.ActualPrice = this.ActualPrice;
                    break;

                case ActionLogType.KontCash:
                    retVal.RecordType = ActionLogType.StornoKontCash;
                    retVal.ActualPrice = this.ActualPrice;
                    break;

                case ActionLogType.ActivityPermanent:
                    retVal.RecordType = ActionLogType.StornoActivityPermanent;
                    retVal.ActualPrice = this.ActualPrice;
                    retVal.ActivityName = this.ActivityName;
                    break;

                case ActionLogType.ActivityKontovka:
                    retVal.RecordType = ActionLogType.StornoActivityKontovka;
                    retVal.ActualPrice = this.ActualPrice;
                    retVal.ActivityName = this.ActivityName;
                    break;

            }
            // Stamped with the time from BussDateTime.Instance rather than the original entry's
            // time, so the reversal records when it was made.
            retVal.TimeStamp = BussDateTime.Instance.DateTime();
            return retVal;
        }
    }
}
