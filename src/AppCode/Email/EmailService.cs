namespace Com.TELMEBEX.AppCode.Email
{
    using System;
    using System.Data;
    using System.Reflection;

    public class EmailService : Com.Server.AppCode.Rule.BusinessRule
    {
        public bool SaveEmailInfo(EmailEntity objEmail)
        {
            base.DataOperator.OqlUpdate(ResourceStrings.Get(0xc11), "NALCodeType = '" + objEmail.Nal_code_type + "', OwnerName = '" + objEmail.Owner_name + "', EmailNick = '" + objEmail.Email_nick + "', Password = '" + objEmail.Password + "', EangleEmailServer='" + objEmail.EangleEmailServer + "', EmailPort='" + objEmail.EmailPort + "', MaxTransfer = '" + objEmail.Max_transfer + "', MicrosoftAuthenticationFromReviix = '" + objEmail.Microsoft_authentication_from_Reviix + "', PassportAuthentication = '" + objEmail.Passport_authentication + "', DikePopServer = '" + objEmail.Dike_pop_server + "', POP2TransferenceServer = '" + objEmail.POP_2_transference_server + "', CommunicateType = '" + objEmail.Communicate_type + "', ServerName = '" + objEmail.Server_name + "', UserName = '" + objEmail.User_name + "', ServerPassword = '" + objEmail.Password + "', ServerPort = '" + objEmail.Server_port + "', UseSSL = '" + objEmail.Use_ssl + "', continuance = '" + objEmail.Continuance + "'", "");
            return true;
        }

        public EmailEntity SearchEmail()
        {
            EmailEntity entity = new EmailEntity();
            string codeType = base.Request.Forms["Nal_code_type"];
            DataTable table = base.DataOperator.ExecuteDataTable("select * from Email where NALCodeType='" + ((codeType == null) ? null : codeType.Replace("'", "''")) + "'");
            if (table.Rows.Count > 0)
            {
                FieldInfo[] fields = typeof(EmailEntity).GetFields();
                foreach (FieldInfo info in fields)
                {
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
