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

        /// <summary>
        /// The text of the value; "" for null.
        /// </summary>
        public static string ToStr(this object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// The text after the n-th start up to the next end (or to the close of the text); ""
        /// when there is no n-th start.
        /// </summary>
        public static string SubstringColumn(this string text, string start, string end, int n)
        {
            int from = -start.Length;
            for (int i = 0; i < n; i++)
            {
                from = text.IndexOf(start, from + start.Length);
                if (from < 0)
                    return "";
            }
            from += start.Length;
            int to = text.IndexOf(end, from);
            return to < 0 ? text.Substring(from) : text.Substring(from, to - from);
        }
    }
}
