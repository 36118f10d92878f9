/*
 * Declares private server, path, URI and credential string fields, a static file-name helper, and
 * a DownLoad method that returns a bool.
 */
namespace Com.TELMEBEX.AppCode.FtpWeb
{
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
