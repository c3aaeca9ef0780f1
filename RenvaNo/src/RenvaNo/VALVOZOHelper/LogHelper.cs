/*
 * Appends timestamped lines to a daily log file in the Log folder under the program directory,
 * creating the folder when needed.
 */
using System;
using System.IO;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// 日志：写入程序目录下 Log\yyyyMMdd.log
    /// </summary>
    public static class LogHelper
    {
        public enum LogOutType
        {
            Info, Debug
        }

        private static readonly object locker = new object();

        public static void WriteLog(string message, LogOutType type = LogOutType.Info)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // The lock serialises writers within this process, so lines from different threads
                // do not collide on the file.
                lock (locker)
                {
                    Directory.CreateDirectory(folder);
                    // Each line reads [time][level]message, where level is the enum name, such as
                    // Info.
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        string.Format("[{0:yyyy-MM-dd HH:mm:ss}][{1}]{2}{3}", DateTime.Now, type, message, Environment.NewLine));
                }
            }
            catch (Exception ex)
            {
                // Logging failures are swallowed and only echoed to the console, so callers never
                // get an exception from here.
                Console.WriteLine("写日志失败：" + ex.Message);
            }
        }
    }
}
