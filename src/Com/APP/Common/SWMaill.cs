namespace Com.APP.Common
{
	/// <summary>
	/// The mail widget of the birthdays overview, whose login methods nothing calls: only what they
	/// need to compile.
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
