/*
 * Startup entry point that checks free disk space, prepares the main database and a monthly log
 * database, and then opens the login window. Each step runs in order, and any failure stops
 * startup before the window is shown. Both database helpers copy a template file when the working
 * file is missing. They store their connection strings on the shared SqlSugarHelper instance, so
 * both are set before the login window runs.
 */
using System;
using System.IO;
using System.Windows;
using DrasaRia.Common;
using DrasaRia.TData;
using w = System.Windows.Forms;

namespace EvtaVo
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Held statically so the database helpers can call Shutdown on the same instance that Main
        /// later runs.
        /// </summary>
        private static Application MainApp;

        [STAThread]
        static void Main()
        {
            MainApp = new Application();

            //监测磁盘空间
            double totalMB = 500;
            // A false result triggers the warning below, which uses the same 500 MB figure.
            bool diskIsOK = Utils.CheckDiskSpace(totalMB);
            if (diskIsOK == false)
            {
                string str = string.Format("安装程序磁盘空间低于{0}M,可能会影响程序使用,.您是否现在清理磁盘空间."
                     , totalMB);
                // Answering Yes ends startup so the user can free space; answering No continues
                // with a low disk.
                if (MessageBox.Show(str, "磁盘空间", MessageBoxButton.YesNo, MessageBoxImage.Warning)
                    == MessageBoxResult.Yes)
                {
                    MainApp.Shutdown();
                    return;
                }
            }

            //初始化数据库信息
            if (InitDBInfo() == false)
            {
                // The helper has already shown its message and called Shutdown, so Main only needs
                // to stop here.
                return;
            }
            //初始化日志数据库
            if (InitDBInfoLog() == false)
            {
                return;
            }

            //启动登录窗口
            MainForm.WinLogin wLogin = new MainForm.WinLogin();
            MainApp.Run(wLogin);
        }


        static bool InitDBInfo()
        {
            bool reValue = true;
            string mBaseDir = w.Application.StartupPath;

            // Both paths are built under the AppData folder next to the executable.
            string t_mDBFile = mBaseDir + @"\AppData\Sorters.db";
            string t_mDBFile_Init = mBaseDir + @"\AppData\Sorters_Init.db";
            //数据文件不存在;
            if (!File.Exists(t_mDBFile))
            {
                //初始化文件存在;
                if (File.Exists(t_mDBFile_Init))
                {
                    // The template is copied only when the working file is absent, so an existing
                    // database is never replaced here.
                    File.Copy(t_mDBFile_Init, t_mDBFile, true);
                }
                else if (!File.Exists(t_mDBFile))
                {
                    reValue = false;
                    MessageBox.Show("数据库文件Sorters不存在,不能启动程序.", "温馨提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    MainApp.Shutdown();
                    return reValue;
                }
            }
            //POS数据库连接
            string t_posConnectionString = string.Format("Data Source={0};Version=3;Pooling=true;Integrated Security=True;Cache Size=6000;", t_mDBFile);
            SqlSugarHelper.GetInstance().POSConnectionString = t_posConnectionString;

            return reValue;
        }

        static bool InitDBInfoLog()
        {
            bool reValue = true;
            // The year-month stamp gives each calendar month its own log file, and a new month
            // starts from the template.
            string monthStr = DateTime.Now.ToString("yyyyMM");
            string mBaseDir = w.Application.StartupPath;

            //日志文件
            string t_mDBLogFile = mBaseDir + "\\AppData\\Sorters_Log" + monthStr + ".db";
            // One template serves every month's log file.
            string t_mDBLogFile_Init = mBaseDir + "\\AppData\\Sorters_Init_Log.db";

            //日志数据文件不存在;
            if (!File.Exists(t_mDBLogFile))
            {
                //初始化日志文件存在;
                if (File.Exists(t_mDBLogFile_Init))
                {
                    File.Copy(t_mDBLogFile_Init, t_mDBLogFile, true);
                }
                else if (!File.Exists(t_mDBLogFile))
                {
                    reValue = false;
                    MessageBox.Show("数据库日志文件Sorters_Log不存在,不能启动程序.", "温馨提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    MainApp.Shutdown();
                    return reValue;
                }
            }
            //日志数据库连接
            string t_posLogConnectionString = string.Format("Data Source={0};Pooling=true;Integrated Security=True;Cache Size=6000;", t_mDBLogFile);
            // Main runs this before the login window, so the log connection is set before any
            // window code uses it.
            SqlSugarHelper.GetInstance().LogConnectionString = t_posLogConnectionString;
            return reValue;
        }
    }
}
