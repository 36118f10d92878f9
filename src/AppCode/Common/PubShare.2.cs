using System;
using System.Web;
using System.Xml;
using myvalid = qCloud.Common.ValidInput.MyValidate;
using System.IO;
using qCloud.Common.Web;
using Lib;
using Lib.IO;
using System.Configuration;
using Com.TELMEBEX.AppCode.User;

namespace Com.TELMEBEX.AppCode.Common
{
    public class PubShare
    {
        public static string UserName = "";
        public static readonly string Memberid = System.Configuration.ConfigurationSettings.AppSettings["Memberid"];
        public static readonly string SoftName = Properties.Resources.GetSoftName();
        public  static  void InitParaAndSqlTemp()
        {
        }
   
        /// <summary>
        /// 获取系统参数信息
        /// </summary>
        /// <param name="MCode"></param>
        /// <returns></returns>
        public static string GetMessageFromXml(string MCode)
        {
            string message = MCode;
            return message;
        }

          #region ==================== 打开文件\URL、临时路径配置【自定义】 ====================
        /// <summary>
        /// 打开附件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static void openFile(string filename)
        {
        }

        /// <summary>
        /// 打开URL地址
        /// </summary>
        /// <param name="sUrl"></param>
        public static void openUrl(string sUrl)
        {
        }
        #endregion

        #region ==================== 从路径中获取配置节点数值、修改节点配置 ====================
         /// <summary>
        /// 获取系统配置信息   
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string GetConfig(string Node)
        {
            string result = "";

            return result;
        }
 
        /// <summary>
        /// 根据节点，保存配置文件设置节点信息名称
        /// </summary>
        /// <param name="sNode">节点名称</param>
        /// <param name="sNodeValue">中间标记</param>
        public static void SetXmlNode(string sNode, string sNodeValue)
        {
        }

        /// <summary>
        /// 获取用户配置信息   
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string GetUserConfig(string Node)
        {
            XmlDocument doc = new XmlDocument();

            XmlNode root = doc.SelectSingleNode("Config/User");
            XmlElement xe1 = (XmlElement)root;
            if (xe1 == null)
                return "";
            string result = xe1.GetElementsByTagName(Node).Item(0).InnerText.ToString();

            return result;
        }

        /// <summary>
        /// 保存用户登录信息
        /// </summary>
        /// <param name="objUser"></param>
        public static void SaveUserXml(UserEntity objUser)
        {
        }

        /// <summary>
        /// 过滤特殊字符串20140227
        /// </summary>
        /// <param name="input">文件名</param>
        /// <returns></returns>
         public static string FilterCode(string input)
         {
             return null;
         }

		 #endregion

 
        #region ==================== 邮件发送 ====================


        /// <summary>
        /// send the user register code to email box
        /// </summary>
        /// <param name="sAuthorizeCode">Authorize Code</param>
        /// <param name="sEmail">User Email</param>
        public static void SendRegEmail(string sAuthorizeCode, string sEmail)
        {
        }

        #endregion
		
   #region  存储桌面背景图片路径
        /// <summary>
        /// 存储桌面背景图片路径
        /// </summary>
        /// <param name="DoKnown"></param>
        /// <returns></returns>
        public static void SaveDoKnown(string DoKnown)
        {
            
        }

        /// <summary>
        /// 提取桌面背景路径
        /// </summary>
        /// <returns></returns>
        public static string GetDoKnown()
        {
            return "";
        }
        #endregion
       
        #region 保存数据库路径

        /// <summary>
        /// 提取配置数据文件路径
        /// </summary>
        /// 
        public static void SaveDataFileName(string DataFileName)
        {
        }

        /// <summary>
        /// 提取配置数据文件路径
        /// </summary>
        /// 
        public static string GetDataFileName()
        {

            return "";
        }
        #endregion

        #region   检查金额输入格式
        public static string CheckMoney(string txtMoney)
        {
            return null;
        }
        #endregion

        #region  按照datetime格式获取系统时间
        public static string GetNowDate()
        {
            return "";
        }
        #endregion
     
        #region  文字部分转换

        /// <summary>
        /// 转全角的函数(SBC case)
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>全角字符串</returns>
        /// <remarks>
        /// 全角空格为12288，半角空格为32
        /// 其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        /// </remarks>
        public static string ToSBC_ExceptNum(string input)
        {
            return "";
        }
        /// <summary>
        /// 转全角的函数(SBC case)
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>全角字符串</returns>
        /// <remarks>
        /// 全角空格为12288，半角空格为32
        /// 其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public static string ToSBC(string input)
        {
            return null;
        }

        /// <summary>
        /// 转半角的函数(DBC case)
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>半角字符串</returns>
        /// <remarks>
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
        #endregion
             
        #region ==================== 产生随机数 ====================
        /// <summary>
        /// 产生随机数
        /// </summary>
        public static string GetRandom()
        {
            return "";
        }
        #endregion

        #region ==================== 解析json ====================
        /// <summary>
        /// 解析json
        /// </summary>
        public static string GetJsonkey(string sJson , string key)
        {
            return null;
        }
        #endregion

       #region ==================== 日期处理 ====================
        /// <summary>
        /// 获取年月日时分秒
        /// </summary>
        public static string GetDateString()
        {
            return "";
        }
        #endregion

      #region ==================== 数据转换 ==========================
        /// <summary>
        /// 数字字符串检查
        /// </summary>
        public static bool IsNumeric(string str)
        {
            return false;
        }

        /// <summary>
        /// 自然数字字符串检查
        /// </summary>
        public static bool IsNatural_Number(string str)
        {
            if (str == null || str.Length == 0) return false;
            for (int i = 0; i < str.Length; i++)
            {
                if (!Char.IsNumber(str, i)) return false;
            }
            return true;
        }
        #endregion

     #region ==================== Random ====================
        /// <summary>
        /// 产生随机字符串
        /// </summary>
        /// <param name="length">产生字符串长度</param>
        /// <returns></returns>
        public static string CreateRandomCode(int length)
        {
            return "";
        }
        #endregion

         #region ==================== Random ====================
         /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIP()
        {
            return "";

        }

        #endregion

#region 获取后缀编码
 /// <summary>
        /// 获取企业版权字符串
        /// </summary>
        /// <returns></returns>

         public static string GetCopyRightText()
         {
             return "";
         }


         /// <summary>
         /// 获取当前系统服务器的MAC地址
         /// </summary>
         /// <returns></returns>
         public static string GetCopyright()
         {
             try
             {
                 ServerPCCode serverpc = new ServerPCCode();
                 string IP, MAC, Server, Cpu;
                 serverpc.getNetInfo(out MAC, out IP, out Server);
                 Cpu = serverpc.getCpuID();
                 return MAC;
             }
             catch { return "未知"; }
         }


         /// <summary>
        /// 把版权信息写入user.xml配置文件中
        /// </summary>
        /// <param name="copyright">版权信息</param>
        /// <returns></returns>




         public static void SaveCopyRightXml(string copyright)
         {


         }


         /// <summary>
         /// 获取加密后缀编号
         /// </summary>
         /// <returns></returns>

         public static string GetNewCopyRight()
         {
             return "";
         }


         #endregion



        #region 获取文件大小
        //获取文件大小
        public static long FileSize(string filePath)
        {
            //定义一个FileInfo对象,是指与filePath所指向的文件相关联,以获取其大小   
            FileInfo fileInfo = new FileInfo(filePath);
            return fileInfo.Length;
        }
        #endregion

       #region 获得带条件字串
        /// <summary>
        /// 获得带条件字串
        /// </summary>
        /// <param name="vwhere"></param>
        /// <returns></returns>
      
        public static string GetCondition_ByRight( string vwhere)
        {
             string strrightcontent = myvalid.RequestStr["rgt"];
             int rightcontent = Int32.Parse(strrightcontent);
             string content = string.Empty; ;

             if (vwhere != "")
             {
                 content = "and " + vwhere;
             }
             string creator = myvalid.RequestStr["00021002"];
             creator = creator == null ? "" : creator.Replace("'", "''");
             
             if (rightcontent == 5)
             {
                 content += " and a.creator='" + creator + "'";
             }
             if (rightcontent == 2)
             {
                 string deptGuid = Convert.ToString((object)Users.CurrentUser.DeptGuid).Replace("'", "''");
                 content += " and (a.creator='" + creator + "' or a.dept1='" + deptGuid + "')";
             }

             return content;
        }
        #endregion
    }
}
