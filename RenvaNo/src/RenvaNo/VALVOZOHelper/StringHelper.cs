/*
 * Small string checks and joins; each returns false or an empty string for null input instead of
 * throwing.
 */
using System.Text.RegularExpressions;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 是否为11位中国大陆手机号
        /// </summary>
        public static bool IsMobilePhone(string phone)
        {
            // Example: 13912345678 matches; 12912345678 fails on the second digit, and 1391234567
            // fails on length.
            return phone != null && Regex.IsMatch(phone, @"^1[3-9]\d{9}$");
        }

        public static bool ContainChineseChar(string text)
        {
            // Returns true if any character falls in the range U+4E00–U+9FA5.
            return text != null && Regex.IsMatch(text, @"[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// 数组以逗号连接成字符串
        /// </summary>
        public static string Array2String(string[] array)
        {
            return array == null ? string.Empty : string.Join(",", array);
        }
    }
}
