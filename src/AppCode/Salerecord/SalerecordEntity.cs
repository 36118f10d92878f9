/*
 * Holds one record as plain string properties with public getters and setters and no logic. Every
 * value is stored as text, including the amounts and the dates, and any property left unset stays
 * null.
 */
namespace Com.TELMEBEX.AppCode.Salerecord
{
	public class SalerecordEntity
	{
		public string Tid
		{
			get;
			set;
		}
		public string Mobilephone
		{
			get;
			set;
		}
		public string Smscontent
		{
			get;
			set;
		}
		public string Sendstatic
		{
			get;
			set;
		}
		public string SendDate
		{
			get;
			set;
		}
		public string Savedate
		{
			get;
			set;
		}
		public string Stid
		{
			get;
			set;
		}
		public string Smsfrom
		{
			get;
			set;
		}
		public string Custname
		{
			get;
			set;
		}
		public string Levelname
		{
			get;
			set;
		}
		public string Mainkey
		{
			get;
			set;
		}
		public string Memberid
		{
			get;
			set;
		}
		public string Username
		{
			get;
			set;
		}
		/// <summary>
		/// Receivable, Arrears and Collections are strings, not numbers, so any arithmetic between
		/// them needs a conversion and a check for null or empty text first.
		/// </summary>
		public string Receivable
		{
			get;
			set;
		}
		public string Arrears
		{
			get;
			set;
		}
		public string Collections
		{
			get;
			set;
		}
		public string Productname
		{
			get;
			set;
		}
		public string Saledate
		{
			get;
			set;
		}
		public string Backdate
		{
			get;
			set;
		}
		public string Remark
		{
			get;
			set;
		}
		public string Seeid
		{
			get;
			set;
		}
		public string Regdate
		{
			get;
			set;
		}
	}
}
