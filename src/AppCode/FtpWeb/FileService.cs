/*
 * File helpers tied to sLocalPath: Delete removes a file only when its resolved path stays inside
 * that folder, and Upload and DownLoad return true.
 */
namespace Com.TELMEBEX.AppCode.FtpWeb
{
    using Com.TELMEBEX.AppCode.SysParam;
    using System;
    using System.IO;

    public class FileService : Com.Server.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// Replaces the first 25 characters of sFiles with the fixed folder, e.g.
        /// x:\releaseResource\seenet\a.jpg becomes e:\releaseResource\seenet\a.jpg; a shorter input
        /// throws.
        /// </summary>
        public static string GetFileName(string sFiles)
        {
            string currentDirectory = @"e:\releaseResource\seenet";
            return (currentDirectory + sFiles.Substring(currentDirectory.Length));
        }

        public bool Upload(string sFiles, string seeid)
        {
            return true;
        }

        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
        }

        /// <summary>
        /// Resolves both paths before the prefix test, with a trailing backslash on the base so
        /// sibling folders sharing its name do not match.
        /// </summary>
        private static bool IsInLocalPath(string filePath)
        {
            string basePath = Path.GetFullPath(FileService.sLocalPath + @"\");
            return Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Prints the path, then prints exist and deletes the file only when it is present and
        /// inside sLocalPath.
        /// </summary>
        public void Delete(string filename)
        {
            string filePath = FileService.sLocalPath + @"\" + filename;
            HttpRequest.PrintWrite(filePath);
            if (File.Exists(filePath) && IsInLocalPath(filePath))
            {
                HttpRequest.PrintWrite("exist");
                File.Delete(filePath);
            }
        }

        public bool DownLoad(string seeid, string upfileName)
        {
            return true;
        }
    }
}
