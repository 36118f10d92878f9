using System;
using System.Collections;

namespace Com.TELMEBEX.AppCode.Email
{
	/// <summary>
	/// Summary description for EmailSend.
	/// </summary>
	public class EmailSendEntity
	{
		#region ☆☆☆☆☆ 变量 ☆☆☆☆☆
		private string type;
		private string receiveObject;
		private ArrayList mailTo;
		private string memberid;
		private string sendObject;
		private string emailTitle;
		private string ccObject;
		private string username;
		private string emailContent;
		private string sendDate;
		private string sendFlag;
		private string gDate;
        private string accessory;
		#endregion

        #region ☆☆☆☆☆ 属性 ☆☆☆☆☆
        /// <summary>
        /// 邮件类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 接收对象
        /// </summary>
        public string ReceiveObject
        {
            get { return receiveObject; }
            set { receiveObject = value; }
        }

        /// <summary>
        /// 邮件地址
        /// </summary>
        public ArrayList MailTo
        {
            get { return mailTo; }
            set { mailTo = value; }
        }

        /// <summary>
        /// Memberid
        /// </summary>
        public string Memberid
        {
            get { return memberid; }
            set { memberid = value; }
        }

        /// <summary>
        /// 发送对象
        /// </summary>
        public string SendObject
        {
            get { return sendObject; }
            set { sendObject = value; }
        }

        /// <summary>
        /// 邮件标题
        /// </summary>
        public string EmailTitle
        {
            get { return emailTitle; }
            set { emailTitle = value; }
        }

        /// <summary>
        /// CC邮件
        /// </summary>
        public string CCObject
        {
            get { return ccObject; }
            set { ccObject = value; }
        }

        /// <summary>
        /// Username
        /// </summary>
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        /// <summary>
        /// 邮件内容
        /// </summary>
        public string EmailContent
        {
            get { return emailContent; }
            set { emailContent = value; }
        }

        /// <summary>
        /// 发送日期
        /// </summary>
        public string SendDate
        {
            get { return sendDate; }
            set { sendDate = value; }
        }

        /// <summary>
        /// 发送标识
        /// </summary>
        public string SendFlag
        {
            get { return sendFlag; }
            set { sendFlag = value; }
        }

        /// <summary>
        /// GDate
        /// </summary>
        public string GDate
        {
            get { return gDate; }
            set { gDate = value; }
        }
     
        public string Accessory
        {
            get
            {
                return this.accessory;
            }
            set
            {
                this.accessory = value;
            }
        }
        #endregion
    }
}
