/*
 * Declares a static Insert method taking two string identifiers.
 */
namespace Com.TELMEBEX.AppCode.FtpWeb
{
	public class Insert_Standard_ErrorLog
	{
		public static void Insert(string AppNo, string CallID)
		{
		}
		public Insert_Standard_ErrorLog()
		{
		}
	}
}
