using System;
using System.Data;
using Scimore.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace FitCentrum.Core
{
	/// <summary>
	/// Visit - zaznam o navsteve (pruchodu)
	/// </summary>
	[DBTable("Visit")]
	public class Visit : FitCentrum.Core.StoreableEntity
	{
		//id zakaznika
		private int customerID;
		
		//datum/cas prihlaseni
		private DateTime visitFrom;

		//datum/cas odhlaseni
		private Nullable<DateTime> visitTo;

		//cislo zapujceneho klice, zde jen pro zaznam do SQL serveru,
		//bezne je uchovavano pro zakaznika
		private int borrowedKeyNumber;

		//je vydan alespon jeden voucher (stvrzenka) nebo uhrazena alespon jedna platba
		private bool isVoucherIssued;
		//datum vydani stvrzenky
		private DateTime voucherIssuedDate;

		//cislo roku stvrzenky ze ktereho je stvrzenka
		private int voucherYearNumber;

		//order ve vypisu v systému od začátku roku
		private int voucherSerialNumber;

		//typ dokladu
		private VoucherType voucherTypeID;

		//instance prirazeneho zakaznika
		private Customer customer;
		
		//seznam instanci akci, ktere nam zde nastali
		private List<ActionLog> actionLogList;

		/// <summary>
		/// customerID - id zakaznika
		/// </summary>
		[DBColumn("customerID", DbType.Int32, true, false)]
		public int CustomerID
		{
			get { return customerID; }
			set { customerID = value; IsChanged = true; }
		}

		/// <summary>
		/// visitFrom - datum/cas prihlaseni
		/// </summary>
		[DBColumn("visitFrom", DbType.DateTime, true, false)]
		public DateTime VisitFrom
		{
			get { return visitFrom; }
			set { visitFrom = value; IsChanged = true; }
		}

		/// <summary>
		/// visitTo - datum/cas odhlaseni
		/// </summary>
		[DBColumn("visitTo", DbType.DateTime, true, false)]
		public Nullable<DateTime> VisitTo
		{
			get { return visitTo; }
			set { visitTo = value; IsChanged = true; }
		}

		/// <summary>
		/// borrowedKeyNumber - cislo zapujceneho klice, zde jen pro zaznam do SQL serveru,
		/// bezne je uchovavano pro zakaznika
		/// </summary>
		[DBColumn("borrowedKeyNumber", DbType.Int32, true, false)]
		public int BorrowedKeyNumber
		{
			get { return borrowedKeyNumber; }
			set { borrowedKeyNumber = value; IsChanged = true; }
		}

		/// <summary>
		/// isVoucherIssued - je vydana alespon jedna stvrzenka nebo byla uhrazena alespon jedna platba
		/// </summary>
		[DBColumn("isVoucherIssued", DbType.Boolean, true, false)]
		public bool IsVoucherIssued
		{
			get { return isVoucherIssued; }
			set { isVoucherIssued = value; IsChanged = true; }
		}

		/// <summary>
		/// voucherIssuedDate - datum vydani prvni stvrzenky
		/// </summary>
		[DBColumn("voucherIssuedDate", DbType.DateTime, true, false)]
		public DateTime VoucherIssuedDate
		{
			get { return voucherIssuedDate; }
			set { voucherIssuedDate = value; IsChanged = true; }
		}

		/// <summary>
		/// voucherYearNumber - cislo roku stvrzenky ze ktereho je stvrzenka
		/// </summary>
		[DBColumn("voucherYearNumber", DbType.Int32, true, false)]
		public int VoucherYearNumber
		{
			get { return voucherYearNumber; }
			set { voucherYearNumber = value; IsChanged = true; }
		}

		/// <summary>
		/// voucherSerialNumber - order ve vypisu v systému od začátku roku
		/// </summary>
		[DBColumn("voucherSerialNumber", DbType.Int32, true, false)]
		public int VoucherSerialNumber
		{
			get { return voucherSerialNumber; }
			set { voucherSerialNumber = value; IsChanged = true; }
		}

		/// <summary>
		/// voucherTypeID - typ dokladu
		/// </summary>
		[DBColumn("voucherTypeID", DbType.Int32, true, false)]
		public VoucherType VoucherTypeID
		{
			get { return voucherTypeID; }
			set { voucherTypeID = value; IsChanged = true; }
		}

		/// <summary>
		/// Customer - instance prirazeneho zakaznika
		/// </summary>
		public Customer Customer
		{
			// Loaded lazily from customerID on first read, so changing CustomerID after the first
			// read does not reload this instance; assign Customer instead to keep both in step.
			get
			{
				if (customer == null)
				{
					customer = new Customer(customerID);
				}
				return customer;
			}

			set
			{
				customer = value;
				// The setter dereferences value, so assigning null throws; customerID must follow
				// the instance so the saved row points at the same customer.
				customerID = customer.EntityID;
				IsChanged = true;
			}
		}

		/// <summary>
		/// ActionLogList - seznam instanci akci, ktere nam zde nastali
		/// </summary>
		public List<ActionLog> ActionLogList_
		{
			get
			{
				if (actionLogList == null)
				{
					// Loaded once per instance by this visit's EntityID; a visit not yet saved has
					// no ID to look logs up by, so save it before reading or logging.
					actionLogList = ActionLogList.getLogsByVisit(EntityID);
				}
				return actionLogList;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Visit()
		{

		}	
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="entityID"></param>
		public Visit(int entityID)
			: base(entityID)
		{
		}
		
		/// <summary>
		/// log the action of the customer
		/// </summary>
		public void LogAction(ActionLog actionLogRecord)
		{
			// The record is tied to this visit and saved before it is added to the cached list, so
			// the list never holds an unsaved log.
			actionLogRecord.VisitID = EntityID;
			//ihned ulozi
			actionLogRecord.saveEntity();
			ActionLogList_.Add(actionLogRecord);
		}
		
		/// <summary>
		/// interni metoda pro vraceni seznamu textu pro vypis na stvrzence
		/// </summary>
		/// <returns></returns>
		public static List<String> GetVypisStvrzenka(Customer customer, Visit visit, int voucherID, bool zahlavi, bool zapati)
		{
			List<String> retVal = new List<String>();

			if (zahlavi)
			{
				retVal.Add("Zjednodušený daňový doklad číslo: " + voucherID.ToString() + " / " + BussDateTime.Instance.DateTime().Year.ToString());

				retVal.Add("------------------------------");
				retVal.Add(SingleParameterList.Instance["NazevSpolecnosti"].ValueValue);
				retVal.Add(SingleParameterList.Instance["Adr1"].ValueValue);
				retVal.Add(SingleParameterList.Instance["Adr2"].ValueValue);
				retVal.Add(SingleParameterList.Instance["Misto"].ValueValue);
				retVal.Add(SingleParameterList.Instance["PSC"].ValueValue);
				retVal.Add("IČ: "+SingleParameterList.Instance["IC"].ValueValue);
				retVal.Add("DIČ: "+SingleParameterList.Instance["DIC"].ValueValue);
				retVal.Add("------------------------------");
			}
			
			double moneyPhisc = 0;
			double moneyBuss = 0;

			Visit vis;
			// With no visit given, the customer's active visit is printed, so customer must then
			// be non-null and have one.
			if(visit != null)
			{
				vis = visit;
			}else{
				vis = customer.ActiveVisit;
			}
			
			foreach (ActionLog log in vis.ActionLogList_)
			{
				// voucher_time must parse as "true" or "false" or bool.Parse throws; it is read
				// again for every log line.
				retVal.Add( 
					(bool.Parse(SingleParameterList.Instance["voucher_time"].ValueValue) ?
					 (log.TimeStamp.ToLongTimeString() + "   ") : "") + 
					log.ToString()
				);

				//sumace hotovosti a typu
				switch (log.RecordType)
				{
					case ActionLogType.MoneyAdditionToAccount:
						moneyPhisc += log.MoneyAdded;
						break;
					case ActionLogType.ActivityPayment:
						moneyBuss += log.ActualPrice;
						break;
					case ActionLogType.StornoAmount:
						moneyPhisc -= log.MoneyAdded;
						break;
					case ActionLogType.StornoActivityPayment:
						moneyBuss -= log.ActualPrice;
						break;
					case ActionLogType.PermanentCash:
						moneyBuss += log.ActualPrice;
						break;
					case ActionLogType.KontCash:
						moneyBuss += log.ActualPrice;
						break;
					case ActionLogType.RestaurantPayment:
						moneyBuss += log.ActualPrice;
						break;
					case ActionLogType.StornoRestaurant:
						moneyBuss -= log.ActualPrice;
						break;
					default:
						break;
				}
			} //foreach

			//zaklad a dph
			double zaklad = moneyBuss / (1 + (double.Parse(SingleParameterList.Instance["DPH_lo"].ValueValue) / 100));
			zaklad = System.Math.Round(zaklad, 2);
			// VAT is taken as the remainder after rounding the base, so base plus VAT always adds
			// back to the printed total.
			double dph = moneyBuss - zaklad;

			retVal.Add("------------------------------");
			retVal.Add("Vklady");
			retVal.Add("  hotovost : " + moneyPhisc + " Kč");
			retVal.Add("");
			retVal.Add("Konzumace");
			retVal.Add("    základ : " + zaklad + " Kč");
			retVal.Add("    DPH    : " + dph + " Kč");
			// With this format an amount of 0 prints as ".00" and 1234.5 as "1 234.50", unlike the
			// plain base and VAT lines above.
			retVal.Add("    celkem : " + moneyBuss.ToString("### ###.00") + " Kč");

			retVal.Add("------------------------------");

			if(zapati){
				retVal.Add("");
				retVal.Add("Vystavil :");
				retVal.Add("Datum    : " + BussDateTime.Instance.DateTime().ToLongDateString());
				retVal.Add("");
				retVal.Add(SingleParameterList.Instance["podekovani"].ValueValue);
			}

			return retVal;
		}

		/// <summary>
		/// vraci zda je cely zaznam aktivni,
		/// </summary>
		/// <returns></returns>
		internal bool isActive()
		{
			// A visit stays active until its checkout time is set.
			return !visitTo.HasValue;//visitTo = null
		}
	}
}
