using System;
using Scimore.Data;

namespace FitCentrum.Core
{
	/// <summary>
	/// slevy pro zakazniky podle zaplacene castky
	/// </summary>
	[DBTable("DiscountByAmountOfMoneyDefinition")]
	public class DiscountByAmount : StoreableEntity, IComparable
	{
		//castka od
		private double amountFrom;

		//castka do
		private double amountTo;

		//sleva
		private double discount;

		/// <summary>
		/// castka od
		/// </summary>
		[DBColumn("amountFrom",System.Data.DbType.Double, true, false)]
		public double AmountFrom
		{
			get { return amountFrom; }
			set { amountFrom = value; IsChanged = true; }
		}

		/// <summary>
		/// castka do
		/// </summary>
		[DBColumn("amountTo", System.Data.DbType.Double, true, false)]
		public double AmountTo
		{
			get { return amountTo; }
			set { amountTo = value; IsChanged = true; }
		}

		/// <summary>
		/// sleva
		/// </summary>
		[DBColumn("discount", System.Data.DbType.Double, true, false)]
		public double Discount
		{
			get { return discount; }
			set { discount = value; IsChanged = true; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public DiscountByAmount()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="entityID"></param>
		public DiscountByAmount(int entityID)
			: base(entityID)
		{
		}

		public override string ToString()
		{
			return AmountFrom.ToString()+"  ...  "+AmountTo.ToString()+"  =  "+discount.ToString();
		}

		/// <summary>
		/// reseni nacitani poli, ktere je v DB bez poradi
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			return AmountFrom.CompareTo(((DiscountByAmount)obj).AmountFrom);
		}
		
	}
}
