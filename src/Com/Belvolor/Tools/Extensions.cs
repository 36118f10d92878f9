using System;

namespace Com.Belvolor.Tools
{
    /// <summary>
    /// Conversions of the texts typed on the screens.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The date of the text, read in the program's culture.
        /// </summary>
        public static DateTime ToDateTime(this string text)
        {
            return Convert.ToDateTime(text);
        }

        /// <summary>
        /// The whole number of the text; 0 when it is none.
        /// </summary>
        public static int ToInt(this string text)
        {
            int value;
            int.TryParse(text, out value);
            return value;
        }

        /// <summary>
        /// The number of the text; 0 when it is none.
        /// </summary>
        public static double ToDouble(this string text)
        {
            double value;
            double.TryParse(text, out value);
            return value;
        }
    }
}
