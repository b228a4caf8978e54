/*
 * Checks whether the drive holding the program has at least a given number of megabytes free.
 */
using System;
using System.IO;

namespace DrasaRia.Common
{
    /// <summary>
    /// 公用工具类
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 检查程序所在磁盘的剩余空间是否不低于 totalMB 兆
        /// </summary>
        public static bool CheckDiskSpace(double totalMB)
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory));
            // Free bytes are divided by 1024 twice, so a limit of 500 needs 524,288,000 free
            // bytes, and a limit of 0 always passes.
            return drive.AvailableFreeSpace / 1024.0 / 1024.0 >= totalMB;
        }
    }
}
