namespace Com.TELMEBEX.AppCode.FtpWeb
{
	public class Insert_Standard_ErrorLog
	{
		/// <summary>
		/// Insert is static, so a log entry needs no instance. Both keys arrive as text.
		/// </summary>
		public static void Insert(string AppNo, string CallID)
		{
		}
		public Insert_Standard_ErrorLog()
		{
		}
	}
}
