/*
 * Hands uploaded images to UpLoad_Image and keeps the last image name in a static field.
 */
namespace Com.TELMEBEX.AppCode.FtpWeb
{
    using Com.TELMEBEX.AppCode.SysParam;

    public partial class ImageService : Com.Server.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// Static, so one value is shared by all requests, and the most recent Upload or
        /// localhostImage call overwrites it.
        /// </summary>
        public static string curr_imageName = "";

        /// <summary>
        /// Same 25-character prefix replacement as FileService.GetFileName.
        /// </summary>
        public static string GetFileName(string sFiles)
        {
            string currentDirectory = @"e:\releaseResource\seenet";
            return (currentDirectory + sFiles.Substring(currentDirectory.Length));
        }

        public bool Upload(string sFiles, string seeid)
        {
            string imageName = this.Get_fileName(sFiles);
            curr_imageName = imageName;
            this.UpLoad_Image(seeid, imageName);
            return true;
        }

        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
            curr_imageName = sFileName;
            this.UpLoad_Image(seeid, sFileName);
        }

        public bool DownLoad(string seeid, string upfileName)
        {
            return true;
        }
    }
}
