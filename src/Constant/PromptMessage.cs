namespace Com.TELMEBEX.Constant
{
	/// <summary>
	/// Prompt texts by message code.
	/// </summary>
	public static class PromptMessage
	{
		/// <summary>
		/// The text of a message code; an unknown code is shown as itself.
		/// </summary>
		public static string CommMsg(string code)
		{
			switch (code)
			{
				case "Msg46":
					return "未取得软件授权，不能使用此功能。";
			}
			return code;
		}
	}
}
