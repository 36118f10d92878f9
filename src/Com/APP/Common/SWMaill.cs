namespace Com.APP.Common
{
	/// <summary>
	/// The mail widget of the birthdays overview.
	/// </summary>
	public class SWMaill
	{
		public SWMaill(string host)
		{
		}

		public void Login(string user, string password)
		{
		}
	}
}
