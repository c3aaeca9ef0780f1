/*
 * Replaces each Chinese character with the uppercase first letter of its pinyin. It looks up the
 * character's two-byte GB2312 code in a sorted table of ranges, and leaves any other character
 * unchanged.
 */
using System.Text;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 汉字拼音帮助类
    /// </summary>
    public static class PinYinHelper
    {
        //GB2312一级汉字按拼音排序，各声母首字的区位码
        private static readonly int[] areaCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062,
            49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };
        /// <summary>
        /// letters[i] covers codes from areaCodes[i] up to, but not including, areaCodes[i+1]; the
        /// table has one more entry than letters, so the last range has an upper bound. Equal
        /// neighbouring entries make an empty range, so those letters are never produced.
        /// </summary>
        private const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 取汉字的拼音首字母（大写），其它字符原样保留
        /// </summary>
        public static string ChineseToPinYinFirster(string chinese)
        {
            if (string.IsNullOrEmpty(chinese)) return string.Empty;
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in chinese)
            {
                byte[] bytes = gb2312.GetBytes(c.ToString());
                // ASCII characters, and characters that do not encode to two bytes, are copied as
                // they are.
                if (c < 0x80 || bytes.Length < 2)
                {
                    sb.Append(c);
                    continue;
                }
                // The first byte is the high part, so bytes B0 A1 give 0xB0A1 = 45217, the first
                // table entry.
                int code = bytes[0] * 256 + bytes[1];
                char first = c;
                for (int i = 0; i < letters.Length; i++)
                {
                    if (code >= areaCodes[i] && code < areaCodes[i + 1])
                    {
                        first = letters[i];
                        break;
                    }
                }
                // Codes below the first entry, or at or above the last one, keep the original
                // character.
                sb.Append(first);
            }
            return sb.ToString();
        }
    }
}
