/*
 * Holds one e-mail record as a plain data object. Every value sits in a private field and is read
 * and written through a matching property, with no checks or conversions on the way. Dates and the
 * send flag are kept as strings, so any format rules belong to whoever fills or reads the object.
 * The address list is the only reference-typed collection, and the entity shares it with its
 * callers rather than copying it.
 */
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
		/// <summary>
		/// The list is untyped, so nothing here stops non-string items from being added. Readers
		/// must cast each element and handle a failed cast.
		/// </summary>
		private ArrayList mailTo;
		private string memberid;
		private string sendObject;
		private string emailTitle;
		private string ccObject;
		private string username;
		private string emailContent;
		/// <summary>
		/// Dates are kept as text, not as DateTime. Comparing two of these values compares
		/// characters, which matches time order only when every value uses the same fixed-width
		/// format.
		/// </summary>
		private string sendDate;
		/// <summary>
		/// The flag is stored exactly as given, and no set of allowed values is enforced.
		/// </summary>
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
            // The getter returns the stored list itself, so adding to or clearing the result
            // changes this entity. Like every field here, the list is null until a caller assigns
            // one.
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
     
        /// <summary>
        /// Unlike the other properties, this one has no summary. It is still a plain pass-through
        /// to its field and is null until set.
        /// </summary>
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
