namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// Localized texts by resource key. No resource table ships, so every key gives its default text.
    /// </summary>
    public static class GeneralHelper
    {
        public static string GetRM(string key, string defaultText)
        {
            return defaultText;
        }
    }
}
