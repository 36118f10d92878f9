using System.Configuration;
using Com.TELMEBEX.AppCode.Common;

namespace Com.Belvolor.Tools
{
    /// <summary>
    /// Values of the running session: the logged-in user and the settings of App.config.
    /// </summary>
    public static class UserVar
    {
        /// <summary>
        /// The user's scope of the sample rows: the rows the logged-in user owns.
        /// </summary>
        public static string GetYghtTreeData
        {
            get { return PubShare.UserName; }
        }

        /// <summary>
        /// Name of this computer, recorded with what it saves.
        /// </summary>
        public static string ComputerName
        {
            get { return System.Environment.MachineName; }
        }

        /// <summary>
        /// The logged-in user (PubShare.UserName).
        /// </summary>
        public static string UserName
        {
            get { return PubShare.UserName; }
        }

        /// <summary>
        /// Absolute base address of the web front end (WorkWebPath); routes are joined after it.
        /// </summary>
        public static string WorkWebPath
        {
            get { return ConfigurationManager.AppSettings["WorkWebPath"]; }
        }

        /// <summary>
        /// The sender's mobile (LinkMobile2), the account the SMS go out from.
        /// </summary>
        public static string LinkMobile2
        {
            get { return ConfigurationManager.AppSettings["LinkMobile2"]; }
        }

        /// <summary>
        /// Name of the user's site (SiteName).
        /// </summary>
        public static string SiteName
        {
            get { return ConfigurationManager.AppSettings["SiteName"]; }
        }
    }
}
