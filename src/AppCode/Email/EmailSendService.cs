/*
 * Stores outgoing mail records and sends mail over SMTP through MailSender. Server, port, account
 * and password come from an EmailEntity, and the stored password is DES-decrypted with a resource
 * key before use. The one-argument SendMail loads that entity from the Email configuration row for
 * a fixed code type and then calls the two-argument SendMail. That method builds an HTML,
 * high-priority message whose subject carries the current user's nickname and an alarm count.
 */
namespace Com.TELMEBEX.AppCode.Email
{
    using Com.TELMEBEX.AppCode.SysParam;
    using Com.Server.AppCode.App;
    using Com.Server.AppCode.Login;
    using System;
    using System.Collections;
    using System.Data;
    using System.Net.Mail;
    using System.Reflection;

    public class EmailSendService : Com.Server.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// Static, so shared by every request in the application domain.
        /// </summary>
        public static string Tid = "";
        public static int pagesize = 8;
        public static int page = 1;

        public DataTable GetEmailList(int flag)
        {
            return null;
        }

        public DataTable GetEmailListInfo(string tid)
        {
            return null;
        }

        /// <summary>
        /// The record is inserted first. The stored password for the sender's EmailNick is then
        /// looked up, decrypted when non-empty and placed on objEmail. objEmail gets an empty
        /// password when no row or no value is found. True is returned whatever the insert result.
        /// </summary>
        public bool AddEmail(EmailSendEntity objEmail)
        {
            base.DataOperator.OqlInsert(ResourceStrings.Get(0x17f9), objEmail.GetFields(), objEmail.GetValues());
            DataTable table = base.DataOperator.ExecuteDataTable("select " + ResourceStrings.Get(0x1809) + " from " + ResourceStrings.Get(0x1732) + " where EmailNick = @p0", objEmail.From);
            string password = "";
            if (table.Rows.Count > 0)
            {
                StrFun strFun = StrFun.GetNewInstance();
                if ((table.Rows[0][ResourceStrings.Get(0x1822)] != null) && (table.Rows[0][ResourceStrings.Get(0x1822)].ToString() != ""))
                {
                    password = strFun.DESDecrypt(table.Rows[0][ResourceStrings.Get(0x1822)].ToString(), ResourceStrings.Get(0x1827), "IV_PLACEHOLDER");
                }
            }
            objEmail.Password = password;
            return true;
        }

        public bool DelEmail(string vwhere)
        {
            base.DataOperator.OqlDelete(ResourceStrings.Get(0x17f9), vwhere);
            return true;
        }

        public DataTable GetEmailListSearch(string vwhere, int flag)
        {
            return null;
        }

        public static void SendMail(ArrayList arrMailTo, string mailContent, string EmailTitle)
        {
        }

        public static string SendMail(EmailSendEntity sendEmailEntity)
        {
            string mailCodeType = "163";
            // Rows[0] throws when no configuration row matches the code type.
            DataRow row = new EmailService().getEmail(ResourceStrings.Get(0x1842) + mailCodeType + "'").Rows[0];
            EmailEntity emailEntity = new EmailEntity();
            // Every public EmailEntity field must have a same-named column, or the row lookup
            // throws. Each text value is converted to the field type, e.g. "25" becomes int 25 for
            // EmailPort, and an empty text for a numeric field throws.
            foreach (FieldInfo info in typeof(EmailEntity).GetFields())
            {
                info.SetValue(emailEntity, Convert.ChangeType(row[info.Name].ToString(), info.FieldType));
            }
            return SendMail(sendEmailEntity, emailEntity);
        }

        /// <summary>
        /// Same steps and result as the two-argument SendMail below.
        /// </summary>
        public static string SendMail_Special(EmailSendEntity sendEmailEntity, EmailEntity emailEntity)
        {
            string error = "";
            string eangleEmailServer = emailEntity.EangleEmailServer;
            int port = emailEntity.EmailPort;
            string microsoftAuthenticationFromReviix = emailEntity.MicrosoftAuthenticationFromReviix;
            string password = new StrFun().DESDecrypt(emailEntity.Password, ResourceStrings.Get(0x1827), "IV_PLACEHOLDER");
            MailSender mailSender = MailSender.GetNewInstance(eangleEmailServer, port, microsoftAuthenticationFromReviix, password);
            MailMessage message = new MailMessage();
            message.From = new MailAddress(sendEmailEntity.From);
            message.To.Add(sendEmailEntity.To);
            message.Subject = LoginService.curUser.csrNickname + "（总第" + new CommonService().GetAlarmCount().Rows[0]["count"].ToString() + "号报警器）" + sendEmailEntity.Subject;
            message.SubjectEncoding = StrFun.GetNewInstance().GetEncoding(sendEmailEntity.Subject);
            message.Body = sendEmailEntity.Body;
            message.BodyEncoding = StrFun.GetNewInstance().GetEncoding(sendEmailEntity.Body);
            message.Priority = MailPriority.High;
            message.IsBodyHtml = true;
            try
            {
                mailSender.Send(message);
            }
            catch (Exception exception)
            {
                error = exception.Message;
            }
            return error;
        }

        /// <summary>
        /// Returns an empty string on success, or the exception message when Send fails. Only Send
        /// is guarded, so a bad From address, a failed decrypt or a missing alarm count throws to
        /// the caller.
        /// </summary>
        public static string SendMail(EmailSendEntity sendEmailEntity, EmailEntity emailEntity)
        {
            string error = "";
            string eangleEmailServer = emailEntity.EangleEmailServer;
            int port = emailEntity.EmailPort;
            string microsoftAuthenticationFromReviix = emailEntity.MicrosoftAuthenticationFromReviix;
            string password = new StrFun().DESDecrypt(emailEntity.Password, ResourceStrings.Get(0x1827), "IV_PLACEHOLDER");
            MailSender mailSender = MailSender.GetNewInstance(eangleEmailServer, port, microsoftAuthenticationFromReviix, password);
            MailMessage message = new MailMessage();
            message.From = new MailAddress(sendEmailEntity.From);
            // To.Add accepts several addresses separated by commas.
            message.To.Add(sendEmailEntity.To);
            // The subject is the current nickname, then the alarm number from GetAlarmCount inside
            // the fixed bracketed text, then the given subject.
            message.Subject = LoginService.curUser.csrNickname + "（总第" + new CommonService().GetAlarmCount().Rows[0]["count"].ToString() + "号报警器）" + sendEmailEntity.Subject;
            // Encodings are chosen separately for subject and body, each from its own text.
            message.SubjectEncoding = StrFun.GetNewInstance().GetEncoding(sendEmailEntity.Subject);
            message.Body = sendEmailEntity.Body;
            message.BodyEncoding = StrFun.GetNewInstance().GetEncoding(sendEmailEntity.Body);
            message.Priority = MailPriority.High;
            message.IsBodyHtml = true;
            try
            {
                mailSender.Send(message);
            }
            catch (Exception exception)
            {
                error = exception.Message;
            }
            return error;
        }

        private static void SendMailDirect(string toMail, string subject, string body, string addFileOrAddImage, string mailCodeType, string eangleEmailServer, string port, bool isAssigned)
        {
        }

        private static void SendMailWithFiles(string toMail, string subject, string body, int addFileOrAddImage, string mailCodeType, string eangleEmailServer, string port, string formDir, bool useSSL)
        {
        }
    }
}
