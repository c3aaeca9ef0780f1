/*
 * Lists the files directly inside one folder whose names match any of several |-separated wildcard
 * patterns, ignoring case.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// 取目录下符合任一通配符的文件（通配符以|分隔，不区分大小写）
        /// </summary>
        public static FileInfo[] GetFilesByExts(string folder, string patterns)
        {
            List<FileInfo> files = new List<FileInfo>();
            foreach (FileInfo file in new DirectoryInfo(folder).GetFiles())
            {
                foreach (string pattern in patterns.Split('|'))
                {
                    // Each wildcard becomes an anchored regex: Escape yields \* and \?, which are
                    // replaced by .* and ., so *.txt becomes ^.*\.txt$. An empty segment gives ^$,
                    // which matches no file name.
                    string regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                    if (Regex.IsMatch(file.Name, regex, RegexOptions.IgnoreCase))
                    {
                        files.Add(file);
                        // Stopping at the first matching pattern adds each file only once.
                        break;
                    }
                }
            }
            return files.ToArray();
        }
    }
}
