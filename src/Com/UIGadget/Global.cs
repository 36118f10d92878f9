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
    }
}
