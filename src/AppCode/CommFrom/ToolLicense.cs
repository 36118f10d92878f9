namespace Com.TELMEBEX.AppCode.CommFrom
{
	/// <summary>
	/// SQL text helpers and the licence check of the My space screens.
	/// </summary>
	public static class ToolLicense
	{
		/// <summary>
		/// The licence check in front of adding and exporting commissions. No licence ships with the
		/// program and none can be made here, so it refuses.
		/// </summary>
		public static bool CheckLicense()
		{
			return false;
		}

		/// <summary>
		/// The column captions as stored: no decoding.
		/// </summary>
		public static string DecodeString(string text)
		{
			return text;
		}

		/// <summary>
		/// Makes a value safe inside a quoted SQL literal: doubles its quotes and escapes backslashes.
		/// </summary>
		public static string ProcInjection(string value)
		{
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}
	}
}
