using System;
using System.Configuration;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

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
    }
}
