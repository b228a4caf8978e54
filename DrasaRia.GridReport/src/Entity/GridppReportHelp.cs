/*
 * Helpers for Grid++Report: registering the licence, copying rows from an ADO.NET DataReader or
 * DataTable into a report's detail recordset, packing RGB into an OLE colour, and building folder
 * and file paths under the application's startup directory. Both fill methods follow one pattern.
 * First they pair each source column with a report field whose RunningDBField matches the column
 * name. Then they append and post one report record per source row, copying only the paired,
 * non-null values. The template and data paths both extend the lower-cased startup path, and
 * CopyPrintView uses the template path to create a working "New" copy of a .grf template.
 */
using System;
using System.Windows.Forms;
using gregn6Lib;
using System.IO;
using System.Data;
using DrasaRia.TLog;

namespace DrasaRia.GridReport.Entity
{
    /// <summary>
    /// 报表插件 -后台辅助类 (WPF) 
    /// </summary>
    public class GridppReportHelp
    {
        /// <summary>
        /// Registers the licence on a throwaway report object; on failure it only warns the user
        /// and logs, so callers carry on in the trial mode the message describes.
        /// </summary>
        public static void RegisterGridppReport()
        {
            //打印注册需要的序列号
            IGridppReport Report = new gregn6Lib.GridppReport();
            //Grid++Report 的序列号
            bool bRet = Report.Register("YOUR-GRIDPP-SERIAL");
            if (!bRet)
            {
                MessageBox.Show("Register Grid++Report Failed, Grid++Report will run in trial mode.",
                    "Register", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DrasaRia.TLog.Log.SaveLogByError("批发报表插件注册失败！");
            }
        }

        /// <summary>
        /// 通过DataReader给报表提供数据
        /// </summary>
        /// <param name="dr">ADO.net 的DataReader</param>
        /// <remarks>
        /// 应用程序应自行负责 ADO.net 的 DataReader 的关闭和释放
        /// </remarks>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, IDataReader dr)
        {
            // 这个示例程序简单的把匹配的报表域和DataReader的字段对应起来，
            // 开发者应该根据需要对应出报表域对象Field和DataReader的某个字段序号的配对
            MatchFieldPairType[] matchFieldPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dr.FieldCount)];
            // The pair array is sized to the smaller of the field count and the column count;
            // nMatchPair counts the filled slots and bounds every later loop, so unfilled slots
            // are never read.
            int nMatchPair = 0;
            for (int nField = 0; nField < dr.FieldCount; nField++)//DataReader的字段数
            {
                foreach (IGRField gridppField in Report.DetailGrid.Recordset.Fields)//报表定义的Field集合(字段设置)
                {
                    // With ignoreCase set to true the match is case-insensitive, so a column named
                    // ITEMCODE pairs with a field whose RunningDBField is itemCode; the break
                    // keeps only the first matching field for each column.
                    if (String.Compare(gridppField.RunningDBField, dr.GetName(nField), true) == 0)  //dr.GetName返回指定序号的字段的名称。(正在使用中的数据库列名,区分大小写)
                    {
                        matchFieldPairs[nMatchPair].grField = gridppField;
                        matchFieldPairs[nMatchPair].MatchColumnIndex = nField;
                        nMatchPair++;
                        break;
                    }
                }
            }
            // One Append and one Post per source row; a DBNull value is skipped, so that field is
            // not assigned for the record.
            while (dr.Read())                       //DataReader向后读取一行
            {
                Report.DetailGrid.Recordset.Append();   //报表的详细表增加一条记录
                for (int i = 0; i < nMatchPair; i++)
                {
                    if (!dr.IsDBNull(matchFieldPairs[i].MatchColumnIndex))
                        matchFieldPairs[i].grField.Value = dr.GetValue(matchFieldPairs[i].MatchColumnIndex);//报表赋值
                }
                Report.DetailGrid.Recordset.Post();     //确认修改
            }
        }


        /// <summary>
        /// 通过DataTable给报表提供数据
        /// </summary>
        /// <param name="dt">ADO.net 的DataTable</param>
        public static void FillRecordToReportData(gregn6Lib.IGridppReport Report, DataTable dt)
        {
            // 这个示例程序简单的把匹配的报表域和DataReader的字段对应起来，
            // 开发者应该根据需要对应出报表域对象Field和DataReader的某个字段序号的配对
            MatchFieldPairType[] matchFieldPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dt.Columns.Count)];
            int nMatchPair = 0;
            for (int nField = 0; nField < dt.Columns.Count; nField++)//DataReader的字段数
            {
                foreach (IGRField gridppField in Report.DetailGrid.Recordset.Fields)//报表定义的Field集合(字段设置)
                {
                    // Same case-insensitive pairing as the DataReader version, using
                    // DataColumn.ColumnName in place of GetName.
                    if (String.Compare(gridppField.RunningDBField, dt.Columns[nField].ColumnName, true) == 0)  //dr.GetName返回指定序号的字段的名称。(正在使用中的数据库列名,区分大小写)
                    {
                        matchFieldPairs[nMatchPair].grField = gridppField;
                        matchFieldPairs[nMatchPair].MatchColumnIndex = nField;
                        nMatchPair++;
                        break;
                    }
                }
            }
            // Same record loop as the DataReader version, reading values by column position with
            // DataRow.IsNull and the DataRow indexer.
            foreach (DataRow dr in dt.Rows)                     //DataReader向后读取一行
            {
                Report.DetailGrid.Recordset.Append();   //报表的详细表增加一条记录
                for (int i = 0; i < nMatchPair; i++)
                {
                    if (!dr.IsNull(matchFieldPairs[i].MatchColumnIndex))
                        matchFieldPairs[i].grField.Value = dr[matchFieldPairs[i].MatchColumnIndex];//报表赋值
                }
                Report.DetailGrid.Recordset.Post();     //确认修改
            }
        }


        //通过接口读取数据到报表的结构
        private struct MatchFieldPairType
        {
            public IGRField grField;            //报表的 Field 对象
            public int MatchColumnIndex;        //DataReader 中字段的索引值
        };


        /// <summary>
        /// 将 r、g、b颜色值转化成 oleColor颜色值
        /// </summary>
        /// <param name="r">颜色通道值 red</param>
        /// <param name="g">颜色通道值 green</param>
        /// <param name="b">颜色通道值 blue</param>
        /// <returns>printannotation 支持的 ole 颜色代码</returns>
        public static UInt32 RGBToOleColor(byte r, byte g, byte b)
        {
            // Puts red in the low byte, green in the middle byte and blue in the high byte: r=255,
            // g=0, b=0 gives 255, while b=255 alone gives 255*65536 = 16711680.
            return (UInt32)(b * 256 * 256 + g * 256 + r);
        }

        /// <summary>
        /// 获取当前示例路径
        /// </summary>
        /// <returns></returns>
        public static string GetSampleRootPath()
        {
            // Application.StartupPath has no trailing backslash, which is why the path helpers
            // below start their suffix with one.
            string sRootPath = System.Windows.Forms.Application.StartupPath.ToLower();
            return sRootPath;
        }

        /// <summary>
        /// 获取报表示例模板目录路径，用于报表设计-保存
        /// </summary>
        /// <returns></returns>
        public static string GetReportTemplatePath()
        {
            return GetSampleRootPath() + "\\GridReportPrintView\\";
        }

        /// <summary>
        /// 获取报表示例数据目录路径 GridReport/Data
        /// </summary>
        /// <returns></returns>
        public static string GetReportDataPath()
        {
            return GetSampleRootPath() + "\\AppData\\";
        }

        /// <summary>
        /// 报表示例数据目录路径
        /// </summary>
        /// <returns></returns>
        public static string GetReportDataPathFile()
        {
            // The file name is appended directly because GetReportDataPath already ends in a
            // backslash.
            return GetReportDataPath() + "Pos.db";
        }

        /// <summary>
        /// 判断当前进程是否是64位
        /// </summary>
        public static bool Is64bitProcess()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
            return IntPtr.Size == 8;
        }

        /// <summary>
        /// 获取连接数据库的字符串参数
        /// </summary>
        /// <returns></returns>
        public static string GetDatabaseConnectionString()
        {
            return "Provider=MSDASQL.1;Persist Security Info=False;DSN=SQLite3 Datasource;Database=E:\\devuser\\Dome\\Dome\\bin\\Debug\\AppData\\POS.db;StepAPI=0;SyncPragma=NORMAL;NoTXN=0;Timeout=100000;ShortNames=0;LongNames=0;NoCreat=0;NoWCHAR=0;FKSupport=0;JournalMode=;OEMCP=0;LoadExt=;";
        }

        /// <summary>
        /// Creates FileName + "New.grf" from FileName + ".grf" in the template folder only when the
        /// copy is absent and the source exists, so an existing working copy is never overwritten;
        /// any exception is caught and dropped, leaving the caller no sign of failure.
        /// </summary>
        public static void CopyPrintView(string FileName)
        {
            try
            {
                string PrintReportPath = GetReportTemplatePath();

                //首先判断是否存在了 New文件，没有得话拷贝一份 
                if (!File.Exists(PrintReportPath + FileName + "New.grf"))
                {
                    if (File.Exists(PrintReportPath + FileName + ".grf"))
                    {
                        File.Copy(PrintReportPath + FileName + ".grf", PrintReportPath + FileName + "New.grf");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
