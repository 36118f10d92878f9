namespace Com.Belvolor.Tools
{
    /// <summary>
    /// Helpers of the number lists.
    /// </summary>
    public static class UtilityTool
    {
        /// <summary>
        /// The first count numbers of the list "a,b,c".
        /// </summary>
        public static string GetMobileStrings(string mobiles, int count)
        {
            string[] list = mobiles.Split(',');
            return string.Join(",", list, 0, System.Math.Min(count, list.Length));
        }
    }
}
