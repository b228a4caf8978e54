/*
 * Appends timestamped error messages to a per-day log file in a Log folder beside the program.
 */
using System;
using System.IO;

namespace DrasaRia.TLog
{
    /// <summary>
    /// 日志
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 把错误信息追加到程序目录 Log 文件夹下当天的日志文件
        /// </summary>
        public static void SaveLogByError(string message)
        {
            string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // CreateDirectory does nothing if the folder exists, so this is safe to call before
            // every write and makes the first write of a fresh install succeed.
            Directory.CreateDirectory(logDir);
            // The yyyyMMdd file name gives each calendar day its own file, and each line starts
            // with a timestamp to the second.
            File.AppendAllText(Path.Combine(logDir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
