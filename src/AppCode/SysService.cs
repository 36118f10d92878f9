/*
 * Holds only static members, so everything is called on the class itself rather than on an
 * instance. Every method has an empty body or returns a constant: AlarmCount gives 0, SendSms
 * gives true, and GetUserNick, GetGroupName and GetSmsNum give null. StatusText is the only field,
 * a static string that starts empty.
 */
using System.Text;
using Com.TELMEBEX.AppCode.User;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.SysParam;
using System.Net.Mail;
using System.Windows.Forms;

namespace Com.TELMEBEX.AppCode
{
    public class SysService : BusinessRule
    {
        public static string StatusText = "";
        #region « ## 初始化：用户分组账户列表 ## »

        public static void InitUserGroup()
        {
        }
        #endregion

        public static string GetUserNick(string username)
        {
            return null;
        }

        public static string GetGroupName(string usergroup)
        {
            return null;
        }  

        #region « ## Thread:系统数据初始化 ## »
        /// <summary>
        /// The single object parameter matches the ParameterizedThreadStart delegate, so this
        /// method can be passed to a Thread constructor and started with an argument.
        /// </summary>
        public static void InitSystemData(object objtd)
        {
        }
        #endregion

        #region « ## 短信预警（检测到数据后调用短信发送）  ## »

        /// <summary>
        /// 短信预警（检测到数据后调用短信发送）
        /// </summary>
        public static int AlarmCount()
        {
            return 0;
        }
        #endregion

        #region 获取待发送规则：查询未发送数据库记录后，调用安逸网接口发送短信 
        /// <summary>
        /// 获取待发送规则：查询未发送数据库记录后，调用安逸网接口发送短信 
        /// </summary>
        public static void SearchAndSendSms()
        {
        }
        #endregion

        #region  发送短信：发送消息到手机上，按接口规则； 
        /// <summary>
        /// 发送短信：发送消息到手机上，按接口规则； 
        /// </summary>
        /// <returns></returns>
        public static bool SendSms(string sMobile30, string sSmsContent)
        {
            return true;
        }
        #endregion

        #region 发送短信：使用spopt的接口系统
        public static string GetSmsNum()
        {
            return null;
        }
        #endregion

        #region « ## 发送Email & Sms（请使用Email）  ## »
        public static void GetUserSetupParam()
        {
        }
        #endregion

        #region 将短信预警，启用email方式
        public static void SendEmailMessage(StringBuilder sbMailCont)
        {
        }
        #endregion
    }
}
