/*
 * Groups static methods named for removing files, which take a single path or a path plus an
 * exceptfiles string.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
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
