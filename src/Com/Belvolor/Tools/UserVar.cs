using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Com.Server.AppCode.DAO;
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

        /// <summary>
        /// A value of the SMS settings (SysParam group sms, saved by FormSmsSet): FEnterpriseId,
        /// FEnterpriseName, FPassword, SmsNumberLimit; "" when it is not set.
        /// </summary>
        public static string GetSmsParam(string name)
        {
            return System.Convert.ToString(new DataOperator().ExecuteScalar(
                "select PARAMVALUE from SysParam where PARAMGROUP = 'sms' and PARAMNAME = @p0", name));
        }

        /// <summary>
        /// The most numbers one send goes to (SMS settings SmsNumberLimit).
        /// </summary>
        public static int SmsNumberLimit
        {
            get { return GetSmsParam("SmsNumberLimit").ToInt(); }
        }

        /// <summary>
        /// The blacklisted mobiles (table SmsBlackList).
        /// </summary>
        public static HashSet<string> BlackList
        {
            get
            {
                HashSet<string> list = new HashSet<string>();
                foreach (DataRow row in new DataOperator().ExecuteDataTable("select FMobile from SmsBlackList").Rows)
                    list.Add(row[0].ToString().Trim());
                return list;
            }
        }

        /// <summary>
        /// "1" when the sends are checked against the blacklist and the unsubscribed (ViewBlacklist).
        /// </summary>
        public static string ViewBlacklist
        {
            get { return ConfigurationManager.AppSettings["ViewBlacklist"]; }
        }

        /// <summary>
        /// The group, name and id of the customer tree's current node.
        /// </summary>
        public static string CurrentWorkGr;
        public static string CurrentWorkName;
        public static string CurrentWorkId;

        /// <summary>
        /// Address of the XML SMS gateway (XmlGateway), the database it writes to and its type.
        /// </summary>
        public static string XmlGateway
        {
            get { return ConfigurationManager.AppSettings["XmlGateway"]; }
        }

        public static string ConnectionStr
        {
            get { return DataOperator.ConnectionString; }
        }

        public static string DataBaseType
        {
            get { return "MySql"; }
        }
    }
}
