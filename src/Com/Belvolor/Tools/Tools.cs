using System;
using System.Configuration;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.Belvolor.Tools
{
    /// <summary>
    /// Helpers shared by the screens: grid style, row numbers, open forms and the DES transport
    /// encoding of the query XML (one key, App.config DesKey).
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 数据GRID样式: white background, light alternate rows, centred headers.
        /// </summary>
        public static void FormatGridStyle(DataGridView dgv)
        {
            dgv.BackgroundColor = Color.White;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersWidth = 50;
        }

        /// <summary>
        /// Paints the row number (from 1) in the row header; called from RowPostPaint.
        /// </summary>
        public static void SetDataGridViewRowNum(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            Rectangle header = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font,
                header, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// The open form of that Name, or null.
        /// </summary>
        public static Form FindOpenForm(string name)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == name)
                    return form;
            }
            return null;
        }

        private static DES NewDes()
        {
            byte[] key = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["DesKey"]);
            DES des = DES.Create();
            des.Key = key;
            des.IV = key;
            return des;
        }

        /// <summary>
        /// DES (App.config DesKey) of the UTF-8 text, as Base64.
        /// </summary>
        public static string DESEncrypt(string text)
        {
            using (DES des = NewDes())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// The text that DESEncrypt gave; throws FormatException or CryptographicException for
        /// anything else.
        /// </summary>
        public static string DESDecrypt(string text)
        {
            using (DES des = NewDes())
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        /// <summary>
        /// The numbers of the text, separated by commas, Chinese commas, semicolons, spaces or new
        /// lines, as "a,b,c" (no empty entries).
        /// </summary>
        public static string ReplaceMobile(string text)
        {
            return string.Join(",", Regex.Split(text ?? "", @"[,，;；\s]+").Where(m => m != ""));
        }

        /// <summary>
        /// The text that goes out: the content signed with the enterprise name of the SMS
        /// settings (【name】) when one is set.
        /// </summary>
        public static string GetSmsContent(string content)
        {
            string name = UserVar.GetSmsParam("FEnterpriseName");
            return name == "" ? content : content + "【" + name + "】";
        }

        /// <summary>
        /// Writes one SysSmsSend row, now, for that send; the receiver is the customer of the
        /// mobile. A null dataOperator writes on a new one.
        /// </summary>
        public static void SmsRecord(DataOperator dataOperator, string content, string mobile, string smsNumber, string smsName, string model, string tel, string status, string siteName, string postNum)
        {
            (dataOperator ?? new DataOperator()).ExecuteNonQuery(
                "insert into SysSmsSend (FSmsTime, FSmsMobile, FModel, FSmsUser, FSmsContent, FTel, FSmsName, FSmsNumber, FPostNum, FStatus, FSiteName) " +
                "values (now(), @p0, @p1, ifnull((select Contact from Customer where Mobile = @p0 limit 1), ''), @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                mobile, model, content, tel, smsName, smsNumber, postNum, status, siteName);
        }

        /// <summary>
        /// DESEncrypt of a password that goes into a request.
        /// </summary>
        public static string GetDesEncrypt(string text)
        {
            return DESEncrypt(text);
        }

        /// <summary>
        /// The group (category) of the customer of that id.
        /// </summary>
        public static string getGrNameById(string id)
        {
            return Convert.ToString(new DataOperator().ExecuteScalar("select Category from Customer where Id = @p0", id));
        }
    }
}
