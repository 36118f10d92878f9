using Com.Server.AppCode.Rule;

namespace Com.SmsGatewayBLL
{
    /// <summary>
    /// The numbers that have unsubscribed (退订) from the SMS, table SmsQuit.
    /// </summary>
    public class QuitSms : BusinessRule
    {
        public bool ContainsMobile(string mobile)
        {
            return System.Convert.ToInt64(DataOperator.ExecuteScalar("select count(*) from SmsQuit where FMobile = @p0", mobile.Trim())) > 0;
        }
    }
}
