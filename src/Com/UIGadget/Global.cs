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
        /// Puts the form's texts in the user's language. The program has one language (zh-CN), in
        /// which the forms are written, so the form stays as it is.
        /// </summary>
        public static void SetLanguageForm(Form form, string formText)
        {
        }
    }
}
