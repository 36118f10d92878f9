/*
 * Pairs a text with a URL as two settable strings, both null until assigned.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
	public class GGEntity
	{
		public string GgText
		{
			get;
			set;
		}
		public string GgUrl
		{
			get;
			set;
		}
	}
}
