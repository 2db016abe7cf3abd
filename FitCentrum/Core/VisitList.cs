/*
 * Loads Visit rows through the base entity list and builds a Visit for each stored ID. The static
 * helpers each run a new query with a condition built as text and return the resulting list.
 * NextVoucherID reads the highest voucher serial for the business year, and KlicJeVolny checks key
 * numbers against the open visits.
 */
using System;
using System.Collections.Generic;
using FitCentrum.Store;

namespace FitCentrum.Core
{
    [DBTable("Visit")]
    public class VisitList : StoreableEntityList
    {
        #region state
        List<Visit> listVisit;    
        public List<Visit> ListVisit
        {
            get { return listVisit; }
        }
        #endregion

        #region constructors

        public VisitList() : base(true) { }
        public VisitList(string where) : base(where) { }
        #endregion

        /// <summary>
        /// Keeps the order of entityList and does not sort.
        /// </summary>
        internal override void ConvertToChild()
        {
            listVisit = new List<Visit>();
            Visit v;
            foreach( StoreableEntity s in entityList )
            {
                v = new Visit(s.EntityID);
                listVisit.Add(v);
            }
        }

        #region provider
        public static List<Visit> GetAktivniNavstevy()
        {
            return new VisitList("visitTo is null").ListVisit;
        }

        public static List<Visit> GetVisitByCust(Customer cust)
        {
            return new VisitList("customerID = " + cust.EntityID).ListVisit;
        }

        /// <summary>
        /// Both bounds are strict, so a visit that starts exactly at from or at to is left out. The
        /// format drops fractions of a second.
        /// </summary>
        public static List<Visit> GetVisitByDate(DateTime from, DateTime to)
        {
            return new VisitList("visitFrom > '" + from.ToString("yyyy-MM-dd HH:mm:ss") + "' AND visitFrom < '" + to.ToString("yyyy-MM-dd HH:mm:ss")+"'").ListVisit;
        }
        #endregion

        /// <summary>
        /// Returns the current maximum, not the next number. When the year has no serials, the
        /// empty result makes int.Parse throw FormatException, so 0 is returned.
        /// </summary>
        public static int NextVoucherID()
        {
            string sql = "SELECT MAX(voucherSerialNumber) FROM visit WHERE voucherYearNumber = '"+
                    FitCentrum.Core.BussDateTime.Instance.DateTime().Year.ToString() + "';";
            int r = 0;
            try
            {
                r = int.Parse("" + FitCentrum.Store.DataProvider.Instance.db.executeScalar(sql));
            }
            catch (FormatException) { }
            return r;
        }

        internal static List<Visit> GetVisitWithoutVoucher()
        {
            return new VisitList("isVoucherIssued = 0").ListVisit;
        }

        public override void DeleteForein(string columnName, int value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs a new query for open visits on every call and returns false if any of them holds
        /// this key number; for example, key 7 on an open visit gives false.
        /// </summary>
        public static bool KlicJeVolny(int Key)
        {
            List<Visit> aktivni = VisitList.GetAktivniNavstevy();
            foreach (Visit v in aktivni)
                if (v.BorrowedKeyNumber == Key)
                    return false;

            return true;
        }
    }
}
