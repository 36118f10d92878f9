/*
 * Converts strings to and from Base64 text through a chosen character encoding, and the UTF-8
 * overloads forward to the encoding-taking versions. Both conversions catch any exception and
 * return an empty string instead, so a caller cannot tell a failed conversion from an empty input.
 */
using System;
using System.Text;

namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// Base64编码
    /// </summary>
    public sealed class Base64
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="encode">Encoding类型</param>
        /// <param name="source">原始字符串</param>
        /// <returns>Base64编码字符串</returns>
        public static string EncodeBase64(Encoding encode, string source)
        {
            string result = string.Empty;
            try
            {
                // A null source makes GetBytes throw. The catch then leaves result as the empty
                // string.
                byte[] bytes = encode.GetBytes(source);
                result = Convert.ToBase64String(bytes);
            }
            catch (Exception e)
            {
                
            }
            return result;
        }

        /// <summary>
        /// 加密,默认UTF-8
        /// </summary>
        /// <param name="source">原始字符串</param>
        /// <returns>Base64编码字符串</returns>
        public static string EncodeBase64(string source)
        {
            return EncodeBase64(Encoding.UTF8, source);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encode">Encoding类型</param>
        /// <param name="result">Base64编码字符串</param>
        /// <returns>原始字符串</returns>
        public static string DecodeBase64(Encoding encode, string result)
        {
            string decode = string.Empty;
            try
            {
                // Text that is not valid Base64 makes FromBase64String throw a FormatException.
                // The catch swallows it, and an empty string is returned. Bytes that do not form
                // valid text in the chosen encoding are decoded by that encoding's own replacement
                // rules.
                byte[] bytes = Convert.FromBase64String(result);
                decode = encode.GetString(bytes);
            }
            catch (Exception e)
            {
                
            }
            return decode;
        }

        /// <summary>
        /// 解密,默认UTF-8
        /// </summary>
        /// <param name="result">Base64编码字符串</param>
        /// <returns>原始字符串</returns>
        public static string DecodeBase64(string result)
        {
            return DecodeBase64(Encoding.UTF8, result);
        }
    }
}
