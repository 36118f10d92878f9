/*
 * Holds a public static alarm list that every instance shares. Each method returns null or does
 * nothing, touching neither the database, the list nor mail.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;

using System.Net.Mail;
using Com.TELMEBEX.AppCode.SysParam;
namespace Com.TELMEBEX.AppCode.SysParam
{
    public class AlarmService : BusinessRule
    {
        public static List<string> lstAlarm = new List<string>();
        static string vwhere = "";

        public DataTable GetAlarmList()
        {
            return null;
        }

        public void CreateBirthDayNotice()
        {
        }


        public void sendSms(string PARAMNAME, string PARAMNAME1, string type)
        {
        }

        public void SendEmail()
        {
        }


        public void CreateAlertNotice()
        {
        }
    }
}
