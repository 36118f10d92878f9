using System;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Web;
using System.IO;
using System.Xml;

using Com.TELMEBEX.AppCode.Email;
using Com.TELMEBEX.AppCode.User;

namespace Com.TELMEBEX.AppCode.Common
{
    public class PubShare
    {
        public static string UserName = "";
        public readonly static string Memberid = System.Configuration.ConfigurationSettings.AppSettings["MemberId"];
        public readonly static string SoftName = PubShare.GetCopyright("softname");

        /// <summary>
        /// 初始化函数库涉及的参数及预设Sql库
        /// </summary>
        public static void InitParaAndSqlTemp()
        {
        }
        /// <summary>
        /// 从XML中读取信息
        /// </summary>
        /// <param name="MCode"></param>
        /// <returns></returns>
        public static string GetMessageFromXml(string MCode)
        {
            return MCode;
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filename">文件名称</param>
        public static void openFile(string filename)
        { }
        /// <summary>
        /// 打开超链接
        /// </summary>
        /// <param name="sUrl"></param>
        public static void openUrl(string sUrl)
        { }
        /// <summary>
        /// 参数
        /// </summary>
        /// <param name="Node">节点名称</param>
        /// <returns>节点值</returns>
        public static string GetConfig(String Node)
        {
            return null;
        }
        /// <summary>
        /// 设定XML节点信息
        /// </summary>
        /// <param name="sNode">节点名称</param>
        /// <param name="sNodeValue">节点值</param>
        public static void SetXmlNode(String sNode, String sNodeValue)
        {
        }
        /// <summary>
        /// 从XML中读取操作员的信息信息（默认xml格式：Operator.Config/Config/UserPWD/UserName）
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string GetUserConfig(String Node)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Operator.Config"));
            XmlNode root = doc.SelectSingleNode("Config/User");
            XmlElement xe1 = (XmlElement)root;
            if (xe1 == null)
                return "";
            return xe1.GetElementsByTagName(Node).Item(0).InnerText;
        }
        /// <summary>
        /// 设定xml中当前登录人信息
        /// </summary>
        /// <param name="objUser"></param>
        public static void SaveUserXml(Com.TELMEBEX.AppCode.User.UserEntity objUser)
        {
        }

        /// <summary>
        /// 系统编码校验
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>1成功，-1失败</returns>
        public static string FilterCode(string input)
        { return null; }

        /// <summary>
        /// 发送注册邮件
        /// </summary> 
        public static void SendRegEmail(string sAuthorizeCode, string sEmail)
        {
        }

        /// <summary>
        /// 保存DoKnown值
        /// </summary>
        /// <param name="DoKnown"></param>
        public static void SaveDoKnown(string DoKnown)
        {
        }
        /// <summary>
        /// 获取DoKnown值
        /// </summary>
        /// <returns></returns>
        public static string GetDoKnown()
        { return null; }
        private static void SaveXmlFile(string e) { }
        /// <summary>
        /// 保存数据文件名称（数据文件名称错误时，需重新输入）
        /// </summary>
        /// <param name="DataFileName"></param>
        public static void SaveDataFileName(string DataFileName)
        {
        }
        /// <summary>
        /// 获取数据库文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetDataFileName()
        {
            return null;
        }
        /// <summary>
        /// 转换成中文格式
        /// </summary>
        /// <returns></returns>
        public static string CheckMoney(string txtMoney)
        {
            return null;
        }
        public static string GetNowDate()
        {
            return null;
        }
        /// <summary>
        /// 转全角的函数(SBC case)
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns></returns>
        ///<remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public static string ToSBC_ExceptNum(string input)
        { return null; }
        /// <summary>
        /// 转全角的函数(SBC case)
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns></returns>
        ///<remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public static string ToSBC(string input)
        { return null; }

        /// <summary>
        /// 转半角的函数(DBC case)
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns></returns>
        ///<remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
        public static String GetRandom()
        { return null; }


        /// <summary>
        /// 根据提供key得到json数据格式相应的值
        /// </summary>
        /// <param name="sJson"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetJsonkey(string sJson, string key)
        {
            return null;
        }
        /// <summary>
        /// 格式：YYYYMMDD
        /// </summary>
        /// <returns></returns>
        public static string GetDateString()
        {
            return null;
        }
        /// <summary>
        /// 是否为数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Boolean IsNumeric(string str)
        {
            return true;
        }

        /// <summary>
        /// 判断输入是否为货币
        /// </summary>
        /// <param name="str">输入文本</param>
        /// <returns></returns>
        public static Boolean IsMoney(string str)
        { return true; }

        /// <summary>
        /// 判断输入是否为自然数
        /// </summary>
        /// <param name="str">输入文本</param>
        /// <returns></returns>
        public static Boolean IsNatural_Number(string str)
        {
            if (str == null || str.Length == 0) return false;
            for (int i = 0; i < str.Length; i++)
            {
                if (!Char.IsNumber(str, i)) return false;
            }
            return true;
        }
        /// <summary>
        /// 生成指定长度的随机数
        /// </summary>
        /// <param name="length">随机数长度</param>
        /// <returns></returns>
        public static string CreateRandomCode(int length)
        { return null; }

        /// <summary>
        /// 获取本地机器IP
        /// </summary> 
        public static string GetLocalIP()
        { return null; }
        /// <summary>
        /// 获取版权信息
        /// </summary>
        /// <param name="nodename"></param>
        /// <returns></returns>
        public static string GetCopyright(string nodename)
        { return null; }

        /// <summary>
        /// 保存版权信息
        /// </summary>
        /// <param name="copyright"></param>
        public static void SaveCopyRightXml(string copyright)
        {
        }
        /// <summary>
        /// 获取授权码
        /// </summary>
        /// <returns></returns>
        public static string GetNewCopyRight()
        { return null; }

        /// <summary>
        /// 获取数据范围（针对table.id）
        /// </summary>
        /// <param name="vwhere">所属表id值；</param>
        /// <returns>eg:id in(1,2,3)</returns>
        public static string GetCondition_ByRight(string vwhere)
        { return null; }
        /// <summary>
        /// 获取数据范围（针对table.id）
        /// </summary>
        /// <param name="vwhere">所属表id值；</param>
        /// <returns>eg:id in(1,2,3)</returns>
        public static string GetCondition_ByRight(string vwhere, string username)
        { return null; }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="filePath">文件名称</param>
        public static long FileSize(string filePath)
        {
            //定义一个FileInfo对象,是指与filePath所指向的文件相关联,以获取其大小   
            FileInfo fileInfo = new FileInfo(filePath);
            return fileInfo.Length;
        }

        /// <summary>
        /// 获取企业版权字符串
        /// </summary>
        /// <returns></returns>
        public static string GetCopyRightText()
        {
            return "";
        }
    }
}
