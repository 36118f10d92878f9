using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.UIGadget
{
    /// <summary>
    /// Window helpers shared by the forms.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// The caption of the form in the user's language. The program has one language (zh-CN),
        /// so it is the form's own caption.
        /// </summary>
        public static string GetFormText(string formName, string defaultText)
        {
            return defaultText;
        }

        /// <summary>
        /// Now, as the time texts of the records are written.
        /// </summary>
        public static string GetTimeStamp
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// Places the form in the middle of its owner.
        /// </summary>
        public static void SetFormCenter(Form owner, Form form)
        {
            form.Location = new Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2);
        }

        /// <summary>
        /// Puts the form's texts in the user's language. The program has one language (zh-CN), in
        /// which the forms are written, so the form stays as it is.
        /// </summary>
        public static void SetLanguageForm(Form form, string formText)
        {
        }
    }
}
