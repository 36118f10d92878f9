/*
 * Reads and writes the Email configuration table that mail sending uses. SearchEmail picks a row
 * by the posted code type and copies its columns onto EmailEntity fields of the same name.
 */
namespace Com.TELMEBEX.AppCode.Email
{
    using System;
    using System.Data;
    using System.Reflection;

    public class EmailService : Com.Server.AppCode.Rule.BusinessRule
    {
        public bool SaveEmailInfo(EmailEntity objEmail)
        {
            // The UPDATE has no WHERE clause, so every configuration row gets these values.
            // Arguments bind to @p0 through @p17 by position, so their order must follow the SET
            // list.
            base.DataOperator.ExecuteNonQuery("update " + ResourceStrings.Get(0xc11) + " set NALCodeType = @p0, OwnerName = @p1, EmailNick = @p2, Password = @p3, EangleEmailServer = @p4, EmailPort = @p5, MaxTransfer = @p6, MicrosoftAuthenticationFromReviix = @p7, PassportAuthentication = @p8, DikePopServer = @p9, POP2TransferenceServer = @p10, CommunicateType = @p11, ServerName = @p12, UserName = @p13, ServerPassword = @p14, ServerPort = @p15, UseSSL = @p16, continuance = @p17", objEmail.Nal_code_type, objEmail.Owner_name, objEmail.Email_nick, objEmail.Password, objEmail.EangleEmailServer, objEmail.EmailPort, objEmail.Max_transfer, objEmail.Microsoft_authentication_from_Reviix, objEmail.Passport_authentication, objEmail.Dike_pop_server, objEmail.POP_2_transference_server, objEmail.Communicate_type, objEmail.Server_name, objEmail.User_name, objEmail.Password, objEmail.Server_port, objEmail.Use_ssl, objEmail.Continuance);
            return true;
        }

        public EmailEntity SearchEmail()
        {
            EmailEntity entity = new EmailEntity();
            string codeType = base.Request.Forms["Nal_code_type"];
            // The code type is quote-escaped; with no match the entity keeps its defaults.
            DataTable table = base.DataOperator.ExecuteDataTable("select * from Email where NALCodeType='" + ((codeType == null) ? null : codeType.Replace("'", "''")) + "'");
            if (table.Rows.Count > 0)
            {
                FieldInfo[] fields = typeof(EmailEntity).GetFields();
                foreach (FieldInfo info in fields)
                {
                    // Each value is set as a string, so every public EmailEntity field must be a
                    // string or SetValue throws; SendMail instead converts with ChangeType.
                    info.SetValue(entity, table.Rows[0][info.Name].ToString());
                }
            }
            return entity;
        }

        public DataTable SearchEmailList()
        {
            return base.DataOperator.ExecuteDataTable("select * from Email");
        }

        public DataTable getEmail(string vwhere)
        {
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0xc11), "*", vwhere);
        }
    }
}
