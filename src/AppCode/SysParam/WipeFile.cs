namespace Com.TELMEBEX.AppCode.SysParam
{
	/// <summary>
	/// Has only static members, so call them on the class.
	/// </summary>
	public class WipeFile
	{
		private static void DeleteEntry(string filePath)
		{
		}
		public static void WipeAllFile()
		{
		}
		public static void WipeLocalFile()
		{
		}
		public static void RemoveAllFiles(string path, string exceptfiles)
		{
		}
	}
}
