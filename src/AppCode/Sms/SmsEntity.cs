/*
 * Carries one message record as ten string properties with no logic. Unset properties stay null,
 * and no rule here ties RECEIVEMOBILE to RECEIVELIST.
 */
namespace Com.TELMEBEX.AppCode.Sms
{
	public class SmsEntity
	{
		public string TID
		{
			get;
			set;
		}
		public string MEMBERID
		{
			get;
			set;
		}
		public string SMSCONTENT
		{
			get;
			set;
		}
		public string USERNAME
		{
			get;
			set;
		}
		public string SMSFROM
		{
			get;
			set;
		}
		public string SENDMOBILE
		{
			get;
			set;
		}
		public string RECEIVEMOBILE
		{
			get;
			set;
		}
		public string RECEIVELIST
		{
			get;
			set;
		}
		public string SENDDATE
		{
			get;
			set;
		}
		public string SENDSTATIC
		{
			get;
			set;
		}
	}
}
