/*
 * Carries one parameter as six string properties whose names match the PARAMNAME and REMARK
 * columns that HelpService reads from parameter rows.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
	public class SysParamEntity
	{
		public string TID
		{
			get;
			set;
		}
		public string PARAMGROUP
		{
			get;
			set;
		}
		public string MEMBERID
		{
			get;
			set;
		}
		public string PARAMNAME
		{
			get;
			set;
		}
		public string PARAMVALUE
		{
			get;
			set;
		}
		public string REMARK
		{
			get;
			set;
		}
	}
}
