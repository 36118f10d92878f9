using System.Windows.Forms;

namespace Com.UIGadget
{
    /// <summary>
    /// Language of the forms.
    /// </summary>
    public static class IformGo
    {
        /// <summary>
        /// Puts the form's texts in the user's language. The program has one language (zh-CN), in
        /// which the forms are written, so the form stays as it is.
        /// </summary>
        public static void GetFormLanguage(Form form)
        {
        }
    }
}
