using System.Runtime.CompilerServices;

namespace Com.TELMEBEX.AppCode.FtpWeb
{
	public class Insert_Standard_ErrorLog
	{
		/// <summary>
		/// Insert is static, so a log entry needs no instance. Both keys arrive as text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Insert(string AppNo, string CallID)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Insert_Standard_ErrorLog()
		{
		}
	}
}
