/*
 * Hashes text with MD5 after encoding it with the named code page, and returns the 16-byte digest
 * as lowercase hex; null text hashes the same as an empty string.
 */
using System.Text;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 加密帮助类
    /// </summary>
    public static class EncriptHelper
    {
        /// <summary>
        /// 返回文本按指定编码的MD5值（32位小写十六进制）
        /// </summary>
        public static string MD5(string text, string encodingName)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.GetEncoding(encodingName).GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                // "x2" keeps leading zeros, so byte 0x0A becomes "0a" and the result is always 32
                // characters long.
                foreach (byte b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
