namespace Com.TELMEBEX.AppCode.FtpWeb
{
	/// <summary>
	/// Holds one server's address, remote folder, credentials and local folder. GetFileName is
	/// static and uses none of them.
	/// </summary>
	public class RecordingService
	{
		private string serverAddress;

		private string remotePath;

		private string userId;

		private string password;

		private string serverUri;

		private string localPath;

		public RecordingService()
		{
		}
		public static string GetFileName(string sFiles)
		{
			return null;
		}
		public bool DownLoad(string upfileName, string toFiles)
		{
			return true;
		}
	}
}
