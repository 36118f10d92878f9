/*
 * Holds Righttype, Rightscope, Username and Memberid as four plain strings, with no checks or
 * defaults.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
	public class RightEntity
	{
		public string Righttype
		{
			get;
			set;
		}
		public string Rightscope
		{
			get;
			set;
		}
		public string Username
		{
			get;
			set;
		}
		public string Memberid
		{
			get;
			set;
		}
	}
}
