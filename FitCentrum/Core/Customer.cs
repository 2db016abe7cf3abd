using System;
using System.Collections.Generic;
using System.Linq;
using FitCentrum.Store;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Udržuje informace o zákazníkovi. Typ zákazníka určuje slevu.
    /// </summary>
    [DBTable( "Customer", "" )]
    public class Customer : StoreableEntity 
    {
        /// <summary>
        /// Zůstatek na účtu v Kč.
        /// </summary>
        double account;
        [DBColumn( "account", System.Data.DbType.Double, true, false )]
        public double Account {
            get { return account; } 
            set { account = value; IsChanged = true; }
        }

        /// <summary>
        /// Čísla karty která zákazníkovi byla přidělena.
        /// </summary>
        string cardId;
        [DBColumn( "cardId", System.Data.DbType.String, true, false )]
        public string CardId {
            get { return cardId; } 
            set { cardId = value; IsChanged = true; }
        }

        /// <summary>
        /// Identifikátor typu zákazníka.
        /// </summary>
        int customerTypeId;
        [DBColumn( "customerTypeId", System.Data.DbType.Int32, true, false )]
        public int CustomerTypeId {
            get { return customerTypeId; } 
            set { customerTypeId = value; IsChanged = true; }
        }

        /// <summary>
        /// Částka, podle které se určuje sleva podle útraty.
        /// Při platbě za službu se o cenu služby snižuje.
        /// </summary>
        double discountPool;
        [DBColumn( "discountPool", System.Data.DbType.Double, true, false )]
        public double DiscountPool {
            get { return discountPool; } 
            set { discountPool = value; IsChanged = true; }
        }

        /// <summary>
        /// Sleva zákazníka.
        /// </summary>
        double discount;
        [DBColumn( "discount", System.Data.DbType.Double, true, false )]
        public double Discount {
            get { return discount; } 
            set { discount = value; IsChanged = true; }
        }

        /// <summary>
        /// Email pro komunikaci se zákazníkem.
        /// </summary>
        string email;
        [DBColumn( "email", System.Data.DbType.String, true, false )]
        public string Email {
            get { return email; } 
            set { email = value; IsChanged = true; }
        }

        /// <summary>
		///Pohlaví.
		///</summary>
		Gender gender;
		[DBColumn("gender", System.Data.DbType.Byte, true, false)]
		public Gender Gender {
			get { return gender; } 
			set { gender = value; IsChanged = true; }
		}
		
        /// <summary>
		///Telefonní číslo.
		///</summary>
		string mobileNumber;
        [DBColumn("mobileNumber", System.Data.DbType.String, true, false)]
		public string MobileNumber {
			get { return mobileNumber; } 
			set { mobileNumber = value; IsChanged = true; }
		}
		
		/// <summary>
		///Jméno.
		///</summary>
		string name;
        [DBColumn("name", System.Data.DbType.String, true, false)]
		public string Name {
			get { return name; } 
			set { name = value; IsChanged = true; }
		}
		
		/// <summary>
		///Poznámka k zákazníkovi.
		///</summary>
		string note;
		[DBColumn("note", System.Data.DbType.String, true, false)]
		public string Note {
			get { return note; } 
			set { note = value; IsChanged = true; }
		}
		
		/// <summary>
		///Příjmení.
		///</summary>
		string surname;
		[DBColumn("surname", System.Data.DbType.String, true, false)]
		public string Surname {
			get { return surname; } 
			set { surname = value; IsChanged = true; }
		}

        CustomerType customerType;
        /// <summary>
        /// Link na typ zákazníka.
        /// </summary>
        public CustomerType CustomerType
        {
            get
            {
                if (customerType == null)
                {
                    // The type is resolved by CustomerTypeId on first read and then cached. If
                    // CustomerTypeId is changed directly, the cache is not reset, so this keeps
                    // returning the previous type.
                    customerType = SingleCustomerTypeList.Instance[CustomerTypeId];
                }
                return customerType;
            }
            set
            {
                customerType = value;
                // The CustomerType setter reads value.EntityID, so assigning null throws
                // NullReferenceException before anything is stored.
                CustomerTypeId = customerType.EntityID;
                IsChanged = true;
            }
        }

        List<ActivityDiscount> activityDiscount;
        /// <summary>
        /// Předem zakoupené služby (může se jednat o permanentky nebo o kontovky).
        /// </summary>
        public List<ActivityDiscount> ActivityDiscount
        {
            get
            {
                if (activityDiscount == null)
                {
                    activityDiscount = SingleActivityDiscountList.Instance.getActivityDiscountListByCustomer(this);
                }
                return activityDiscount;
            }
            set
            {
                // Any value assigned here is thrown away. The setter only drops the cache, so the
                // next read loads the list again through getActivityDiscountListByCustomer.
                activityDiscount = null;
            }
        }

        List<Visit> visitList;
        /// <summary>
        /// Návštěvy zákazníka.
        /// </summary>
        public List<Visit> VisitList_ {
            get {
                if (visitList == null) {
                    visitList = VisitList.GetVisitByCust(this);
                }
                return visitList;
            }
        }


        /// <summary>
        /// Návštěva která je otevřena právě tedy. 
        /// </summary>
        public Visit activeVisit = null;
        /// <summary>
        /// When nothing is cached, this takes the last visit in VisitList_ whose VisitFrom is not
        /// DateTime(0) and that is still open. It stays null when no such visit is there.
        /// </summary>
        public Visit ActiveVisit {
            get {
                if (activeVisit == null) {
                    foreach (Visit v in VisitList_) {
                        if (v.VisitFrom != new DateTime( 0L ) && v.isActive())
                        {
                            activeVisit = v;
                        }
                    }
                }
                return activeVisit;
            }
            set {
                activeVisit = value;
            }
        }


        public Customer() : base() { }

        public Customer(int entityID) : base(entityID) { }

        public Customer(string where) : base(where) { }

        /// <summary>
        /// Vrací originální cenu služby.
        /// </summary>
        /// <param name="act"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static double BasicCost( Activity act, TimeSpan time ) {
            ActivityTimeRange atr = act.findActivityTimeRange( time );
            if ( atr != null ) {
                return atr.ActivityPrice;
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Vrací procentuální (%) slevu ze služby na základě typu zákazníka
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="act"></param>
        /// <returns></returns>
        public static double DiscountByCustomerType( Customer cust, Activity act, TimeSpan time ) {
            // A null time range means there is no price band for this time of day, and the result
            // is then treated as no discount.
            if ( act.findActivityTimeRange( time ) == null )
                return 0;
            List<CustomerTypeDiscount> actCtd = act.findActivityTimeRange( time ).ListCustomerTypeDiscount;
            List<CustomerTypeDiscount> custCtd = cust.CustomerType.CustomerTypeDiscount;
            // The result is the first CustomerTypeDiscount that both the time range and the
            // customer type contain, matched by EntityID. Order of the activity's list wins.
            foreach ( CustomerTypeDiscount ctd1 in actCtd ) {
                foreach ( CustomerTypeDiscount ctd2 in custCtd ) {
                    if ( ctd1.EntityID == ctd2.EntityID ) {
                        return ctd1.Discount;
                    }
                }
            }
            return 0;
        }
		
		/// <summary>
		/// Vrací interval platnosti permanentky zákazníka na danou aktivitu.
		///</summary>
		///<param name="cust"></param>
		///<param name="act"></param>
		///<returns></returns>
        public static PermanentInterval DiscountByPermanent( Customer cust, Activity act ) {
            // When nothing matches, the returned interval has From and To null. CalculatePrice
            // turns both into DateTime(0), and a call time is never on that day, so no permanent
            // pass applies.
            PermanentInterval rtn = new PermanentInterval();
            List<ActivityDiscount> actAd = act.ActivityDiscount;
            List<ActivityDiscount> custAd = cust.ActivityDiscount;
            foreach ( ActivityDiscount ad1 in actAd ) {
                foreach ( ActivityDiscount ad2 in custAd ) {
                    if ( ad1.EntityID == ad2.EntityID ) {
                        if (ad1.PrepaidPermanentToDate != null) {
                            // An expired interval is still kept in rtn. If no later match is
                            // valid, the last expired one is returned, and its dates lie before
                            // today.
                            rtn = new PermanentInterval() { From = ad1.PrepaidPermanentFromDate ?? new DateTime(0), To = ad1.PrepaidPermanentToDate ?? new DateTime(0) };
                            // Validity is checked against the business date, not the sale date.
                            // CalculatePrice then checks separately that its own dateTime falls
                            // inside From..To.
                            if (rtn.To >= BussDateTime.Instance.DateTime().Date) {
                                return rtn;
                            }
                        }
                        
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Vrací počet zbývajících vstupů na kontovce zákazníka pro danou aktivitu.
        /// </summary>
        internal static int DiscountByKontovka( Customer cust, Activity act ) {
            int rtn = 0;
            List<ActivityDiscount> actAd = act.ActivityDiscount;
            List<ActivityDiscount> custAd = cust.ActivityDiscount;
            foreach ( ActivityDiscount ad1 in actAd ) {
                foreach ( ActivityDiscount ad2 in custAd ) {
                    if ( ad1.EntityID == ad2.EntityID ) {
                        if (ad1.PrepaidCount != null && ad1.PrepaidPass != null) {
                            // Remaining entries = PrepaidCount − PrepaidPass. For example 10 − 7 =
                            // 3. A used-up pass gives 0 or less and the search goes on.
                            rtn = (ad1.PrepaidCount - ad1.PrepaidPass) ?? 0;
                            // The first pass with entries left wins. If none has any, the value
                            // from the last matched pass is returned, and it may be 0 or negative.
                            if (rtn > 0) return rtn;
                        }
                        
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Setuje prepaid_pass v kontovce na pass+aktualni hodnota
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="act"></param>
        /// <param name="pass"></param>
        /// <returns></returns>
        internal static bool KontovkaChange( Customer cust, Activity act, int pass ) {
            bool rtn = true;
            List<ActivityDiscount> actAd = act.ActivityDiscount;
            List<ActivityDiscount> custAd = cust.ActivityDiscount;
            foreach ( ActivityDiscount ad1 in actAd ) {
                foreach ( ActivityDiscount ad2 in custAd ) {
                    if ( ad1.EntityID == ad2.EntityID ) {
                        // One card takes the change: an entry the first card with entries left
                        // (the one DiscountByKontovka counted), a storno (pass −1) the first card
                        // with entries used.
                        if ( ad1.PrepaidCount != null && ad1.PrepaidPass != null
                            && ( pass > 0 ? ad1.PrepaidCount - ad1.PrepaidPass > 0 : ad1.PrepaidPass > 0 ) ) {
                            // According to how the result is used, a true Refresh aborts the
                            // change and returns false.
                            if ( ad1.Refresh() ) {
                                return false;
                            }
                           
                            ad1.PrepaidPass = ad1.PrepaidPass + pass;
                            ad1.saveEntity();
                            return rtn;
                        }
                        
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Vrací procentuální (%) slevu na základě personifikace slev zákazníka.
        /// </summary>
        /// <returns></returns>
        public static double DiscountByPersonal( Customer cust, Activity act ) {
            List<ActivityDiscount> actAd = act.ActivityDiscount;
            List<ActivityDiscount> custAd = cust.ActivityDiscount;

            foreach ( ActivityDiscount ad1 in actAd ) {
                foreach ( ActivityDiscount ad2 in custAd ) {
                    if ( ad1.EntityID == ad2.EntityID ) {
                        if ( ad1.Discount != null) {
                            return ad1.Discount ?? 0;
                        }
                        
                    }
                }
            }

            return 0;
        }
		
		/// <summary>
        /// Vrací procentuální (%) slevu ze služby na základě útraty zákazníka.
		///</summary>
		///<param name="cust"></param>
		///<param name="act"></param>
		public static double DiscountByAmount( Customer cust, Activity act ) {
            // An empty spend pool gives no spend discount, even when a band for 0 exists.
            if ( cust.discountPool == 0 ) return 0;

            // A null activity skips the IsDiscountApplicable check and goes straight to the spend
            // bands.
            if ( act != null ) {
                if ( !act.IsDiscountApplicable ) return 0;
            }

            DiscountByAmount dba = SingleDiscountByAmountList.Instance.getDiscountByAmountOfMoneyDefinition( cust.DiscountPool );
            if ( dba != null ) {
                return dba.Discount;
            } else {
                return 0;
            }
		}

        /// <summary>
        /// Spočítá a vrací cenu aktivity na základě aplikování všech typů slev.
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="act"></param>
        /// <param name="dateTime"></param>
        /// <param name="basicCost"></param>
        /// <returns></returns>
        public static double CalculatePrice( Customer cust, Activity act, DateTime dateTime, double basicCost ) {
            // The order of checks is: valid permanent pass, then remaining multi-entry pass, then
            // personal discount, then customer-type discount, then spend discount. Only the first
            // non-zero discount is used, and discounts never add up.
            PermanentInterval pi = DiscountByPermanent(cust, act);
            DateTime from = pi.From ?? new DateTime(0), to = pi.To ?? new DateTime(0);
            if (from <= dateTime.Date && dateTime.Date <= to) {
                return 0;
            }

            // Only a punch card with entries left makes the price 0; an over-used one is charged.
            if ( DiscountByKontovka( cust, act ) > 0 ) {
                return 0;
            }

            // A basicCost of 0 means the price comes from the activity's time range for
            // dateTime.TimeOfDay.
            double basic = basicCost != 0 ? basicCost : BasicCost( act, dateTime.TimeOfDay );
            double res = DiscountByPersonal(cust, act);
            // The result is rounded up to whole units. For example 150 at 15 % gives 127.5, which
            // becomes 128.
            if ( res != 0 ) return Math.Ceiling( basic * (1 - (res/100)) );

            res = DiscountByCustomerType( cust, act, dateTime.TimeOfDay );
            if ( res != 0 ) return Math.Ceiling( basic * (1 - (res/100)) );

            res = DiscountByAmount( cust, act );
            if ( res != 0 ) return Math.Ceiling( basic * (1 - (res/100)) );

            return basic;
        }

        /// <summary>
        /// Uloží vklad na účet zákazníka.
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public bool Deposit( double amount )
        {
            // Refresh runs first so the change is made on current data. Its result is passed back
            // to the caller, and the write happens whatever that result is.
            bool rtn = Refresh();
            account += amount;
            // Both the pool and the discount are replaced by the deposited amount rather than
            // added to. This is what the next spend discount works from.
            discountPool = amount;
            discount = amount;
            saveEntity();
            return rtn;
        }

        /// <summary>
        /// Vrací textovou informaci o zákazníkovi.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return Name + ' ' + Surname;
        }

        /// <summary>
        /// Zahájí novou návštěvu zákazníka.
        /// </summary>
        public void StartVisit(int Key) {

            // A new visit is always created and saved, even if another one is still open.
            ActiveVisit = new Visit();
            ActiveVisit.VisitFrom = BussDateTime.Instance.DateTime();
            ActiveVisit.VisitTo = null;
            ActiveVisit.Customer = this;
            ActiveVisit.BorrowedKeyNumber = Key;
            ActiveVisit.saveEntity();

        }

        /// <summary>
        /// Stopne aktualni visite
        /// </summary>
        public void StopVisit() {
            // ActiveVisit may be found by scanning the list. If it is null, this throws.
            ActiveVisit.VisitTo = BussDateTime.Instance.DateTime();
            ActiveVisit.saveEntity();

            // Every visit without an end (null or DateTime(0)) is closed too, so open visits do
            // not pile up.
            foreach (Visit v in VisitList_)
            {
                if (v.VisitTo == null || v.VisitTo == new DateTime(0))
                {
                    v.VisitTo = BussDateTime.Instance.DateTime();
                    v.saveEntity();
                }
            }

        }

        /// <summary>
        /// Nastavení Útraty platby za službu od zákazníka.
        /// </summary>
        /// <param name="cost"></param>
        /// <returns></returns>
        internal bool PayActivity( double cost ) {
            bool rtn = Refresh();
            account -= cost;
            // The pool goes down by the cost but never below 0. The account, however, can become
            // negative.
            discountPool = Math.Max( discountPool - cost, 0 );
            saveEntity();
            return rtn;
        }

        /// <summary>
        /// Odebrání platby 
        /// </summary>
        /// <param name="cost"></param>
        /// <returns></returns>
        public bool StornoActivity(double cost)
        {
            bool rtn = Refresh();
            // Only the balance is put back. The spend pool is not restored.
            account += cost;
            saveEntity();
            return rtn;
        }

        /// <summary>
        /// Vrátí jeden vstup na kontovku dané aktivity.
        /// </summary>
        /// <param name="name"></param>
        private void StornoActivityKontovka(string name)
        {
            Activity act = SingleActivityList.Instance[name];
            if (act!= null) 
            {
                KontovkaChange(this, act, -1);
            }
        }

        /// <summary>
        /// Odebere discount z listu
        /// </summary>
        /// <param name="ad"></param>
        /// <returns></returns>
        public void RemoveDiscount(ActivityDiscount ad)
        {
            // activityDiscount must be loaded already, which means the ActivityDiscount getter has
            // been read, or this throws. The shared list is kept in step with it.
            activityDiscount.Remove(ad);
            SingleActivityDiscountList.Instance.ListActivityDiscount.Remove(ad);
        }

        /// <summary>
        /// Přidá discount do listu
        /// </summary>
        /// <param name="ad"></param>
        /// <returns></returns>
        public void AddDiscount(ActivityDiscount ad)
        {
            SingleActivityDiscountList.Instance.ListActivityDiscount.Add(ad);
            activityDiscount.Add(ad);
        }

        /// <summary>
        /// Stornuje určitý záznam v log datech
        /// </summary>
        internal void Storno(ActionLog storno)
        {
            switch (storno.RecordType)
            {
                case ActionLogType.StornoAmount:
                    // The logged amount is negated, so a storno of a deposit takes the money back
                    // off the account.
                    StornoActivity(-storno.MoneyAdded);
                    break;
                case ActionLogType.StornoActivityPayment:
                    StornoActivity(storno.ActualPrice);
                    break;
                case ActionLogType.StornoPermAccount:
                    StornoActivity(storno.ActualPrice);
                    break;
                case ActionLogType.StornoRestaurant:
                    StornoActivity(storno.ActualPrice);
                    break;
                case ActionLogType.StornoKontAccount:
                    StornoActivity(storno.ActualPrice);
                    break;
                case ActionLogType.StornoActivityKontovka:
                    // The activity is looked up by its name as logged. If no activity has that
                    // name, nothing happens.
                    StornoActivityKontovka(storno.ActivityName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Either a permanent pass (from..to) or a multi-entry pass (count entries, 0 used) is
        /// made. The fields of the other kind are set to null.
        /// </summary>
        internal void BuyPermanent( Activity activity, bool kontovka, DateTime from, DateTime to, int count, 
            double price, bool fromAccount) {
            ActivityDiscount ad = new ActivityDiscount();
            ad.CustomerID = this.EntityID;
            ad.ActivityID = activity.EntityID;
            if ( !kontovka ) {
                ad.PrepaidPermanentFromDate = from;
                ad.PrepaidPermanentToDate = to;
                ad.PrepaidCount = null;
                ad.PrepaidPass = null;
            } else {
                ad.PrepaidPermanentFromDate = null;
                ad.PrepaidPermanentToDate = null;
                ad.PrepaidCount = count;
                ad.PrepaidPass = 0;
            }

            ad.saveEntity();
            SingleActivityDiscountList.Instance.ListActivityDiscount.Add(ad);
            // Both caches are dropped so the new pass shows up on the next read.
            this.ActivityDiscount = null;
            activity.ActivityDiscount = null;

            if ( fromAccount ) {
                PayActivity( price );
            }

            ActionLog newAction = new ActionLog();
            if ( fromAccount ) {
                if ( !kontovka ) {
                    newAction.RecordType = ActionLogType.PermanentAccount;
                } else {
                    newAction.RecordType = ActionLogType.KontAccount;
                }
            } else { // from cash desk
                if ( !kontovka ) {
                    newAction.RecordType = ActionLogType.PermanentCash;
                } else {
                    newAction.RecordType = ActionLogType.KontCash;
                }
            }

            if ( !kontovka ) {
                newAction.ActivityName = activity.Name;
            } else {
                newAction.ActivityName = activity.Name;
            }

            newAction.ActivityPrice = price;
            newAction.DiscountApplied = false;
            newAction.ActualPrice = price;
            newAction.MoneyAdded = 0;
            newAction.TimeStamp = BussDateTime.Instance.DateTime();
            newAction.Note = "";

            // This needs an open ActiveVisit, otherwise it throws. The purchase has already been
            // saved by this point.
            ActiveVisit.LogAction( newAction );
        }
        
        public static int selectCount() {
            string q = "SELECT count(*) FROM customer;";
            int no = 0;
            // A result that cannot be parsed counts as 0 customers.
            try {
                no = int.Parse(DataProvider.Instance.db.executeScalar(q) + "");
            } catch(FormatException) {
                no = 0;
            }
            return no;
        }
    }

    public class PermanentInterval { 
        public DateTime? From;
        public DateTime? To;

        public PermanentInterval() { }
    }
}
