// Stand-in for Com.Service.Sms.SmsApp, the GSM modem that sends the bulk SMS: each message to a
// mobile number is written as one line to the outbox file (App.config SmsOutbox, beside the exe
// when relative); anything else is refused.
using System;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;

namespace Com.Service.Sms
{
    public class SmsApp
    {
        /// <summary>
        /// flag 0 and postNum the count of 70-character parts when mobile is a mobile number
        /// (11 digits from 1); flag 1 and no line otherwise.
        /// </summary>
        public string SmsSend(string mobile, string content, string tel, string userName, ref int flag, ref string postNum)
        {
            if (!Regex.IsMatch(mobile ?? "", @"^1\d{10}$"))
            {
                flag = 1;
                return "not a mobile number: " + mobile;
            }
            string outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["SmsOutbox"]);
            File.AppendAllText(outbox, string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), tel, userName, mobile, content.Replace("\r", " ").Replace("\n", " ")) + Environment.NewLine);
            flag = 0;
            postNum = ((content.Length + 69) / 70).ToString();
            return "sent to " + mobile;
        }
    }
}
