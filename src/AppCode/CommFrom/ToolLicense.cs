namespace Com.TELMEBEX.AppCode.CommFrom
{
	/// <summary>
	/// SQL text helpers of the My space screens.
	/// </summary>
	public static class ToolLicense
	{
		/// <summary>
		/// Makes a value safe inside a quoted SQL literal: doubles its quotes and escapes backslashes.
		/// </summary>
		public static string ProcInjection(string value)
		{
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}
	}
}
