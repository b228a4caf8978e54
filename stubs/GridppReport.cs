// Stand-in for Grid++Report 6. 替身：代替 Grid++Report 6 报表引擎 gregn6Lib（Windows COM 组件）。
// 模板格式为替身自有：明细网格的字段名，一行一个；打印机把每条记录写成标准输出的一行。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace gregn6Lib
{
    /// <summary>
    /// 报表
    /// </summary>
    public interface IGridppReport
    {
        bool Register(string serial);

        GRDetailGrid DetailGrid { get; }
    }

    /// <summary>
    /// 报表字段
    /// </summary>
    public interface IGRField
    {
        string RunningDBField { get; }

        object Value { get; set; }
    }

    public class GRField : IGRField
    {
        public string RunningDBField { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// 明细网格
    /// </summary>
    public class GRDetailGrid
    {
        public GRRecordset Recordset { get; } = new GRRecordset();
    }

    /// <summary>
    /// 明细记录集：Append 开始一条记录，Post 保存它
    /// </summary>
    public class GRRecordset
    {
        public List<IGRField> Fields { get; } = new List<IGRField>();

        public List<object[]> Records { get; } = new List<object[]>();

        public void Append()
        {
            Fields.ForEach(f => f.Value = null);
        }

        public void Post()
        {
            Records.Add(Fields.Select(f => f.Value).ToArray());
        }
    }

    public class GridppReport : IGridppReport
    {
        public event Action FetchRecord;

        public GRDetailGrid DetailGrid { get; } = new GRDetailGrid();

        /// <summary>
        /// 授权检查：替身不授权，总是拒绝
        /// </summary>
        public bool Register(string serial)
        {
            return false;
        }

        public void LoadFromFile(string path)
        {
            DetailGrid.Recordset.Fields.Clear();
            foreach (string name in File.ReadAllLines(path))
            {
                DetailGrid.Recordset.Fields.Add(new GRField { RunningDBField = name });
            }
        }

        public void SaveToFile(string path)
        {
            File.WriteAllLines(path, DetailGrid.Recordset.Fields.Select(f => f.RunningDBField));
        }

        /// <summary>
        /// 取数后打印：每条记录一行，字段值按模板顺序以制表符分隔
        /// </summary>
        public void Print(bool showPrintDialog)
        {
            // Print ignores showPrintDialog and writes each record as a line to standard output in
            // this stub, unlike Grid++Report, which prints to a printer.
            FetchRecord?.Invoke();
            foreach (object[] record in DetailGrid.Recordset.Records)
            {
                Console.WriteLine(string.Join("\t", record));
            }
        }
    }
}
