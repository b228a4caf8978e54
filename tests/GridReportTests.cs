/*
 * Tests the label printing path and the record filling helpers against the stub report engine,
 * which prints each record as a tab-separated line. Printed output is captured from the console
 * and matched back to template field names. The tests check the field values on each label,
 * matching columns whatever their case, and the byte order of OLE colours.
 */
using DrasaRia.GridReport.Entity;
using DrasaRia.ItemManage.Entity;
using gregn6Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace DrasaRia.Tests
{
    public class GridReportTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter so the stub printer's lines can be read back. The
        /// finally block restores the console even if printing throws.
        /// </summary>
        private static string Printed(Action print)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                print();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void FrmCommonPrint_PrintsOneLabelPerItemFromTheUsersTemplate()
        {
            // The shipped template is copied into a fresh temporary folder under the New name that
            // ItemLabelPrint loads, so the test never changes the shipped file.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridReportPrintView", "ItemPrints-商品标签1.grf");
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.Copy(shipped, Path.Combine(folder, "ItemPrints-商品标签1New.grf"));
            GridppReportPrint print = GridppReportPrint.GetInstance();
            // PrintReportPath is joined straight onto the file name, so it needs the trailing
            // separator.
            print.PrintReportPath = folder + Path.DirectorySeparatorChar;
            List<SortingDetailInfoMaster> items = new List<SortingDetailInfoMaster>
            {
                new SortingDetailInfoMaster { itemCode = "1001", itemName = "白菜", orderQty = 9, orgOrderQty = 5, outQty = 4, itemUnitName = "斤" },
                new SortingDetailInfoMaster { itemCode = "2002", itemName = "菜籽油", orgOrderQty = 2, itemUnitName = "斤", unitName = "桶" }
            };

            string[] fields = File.ReadAllLines(shipped);
            // Each output line is split on tabs and zipped with the template's field names in file
            // order, giving one dictionary per label.
            List<Dictionary<string, string>> labels = Printed(() => print.FrmCommonPrint(items))
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => fields.Zip(line.Split('\t'), (f, v) => new { f, v }).ToDictionary(p => p.f, p => p.v))
                .ToList();

            Assert.Equal(2, labels.Count);
            // For the first item, orderQty 9 and orgOrderQty 5 print as 5. With unitName null,
            // orderQtyUnitName falls back to the item unit 斤, and unitName prints empty because
            // string.Join writes null as an empty string.
            Assert.Equal(new[] { "1001", "白菜", "5", "4", "斤", "斤", "" },
                new[] { "itemCode", "itemName", "orderQty", "outQty", "orderQtyUnitName", "itemUnitName", "unitName" }.Select(f => labels[0][f]));
            // The second item has unitName 桶, so its order quantity unit is 桶 rather than its item
            // unit 斤.
            Assert.Equal(new[] { "2002", "菜籽油", "2", "桶" },
                new[] { "itemCode", "itemName", "orderQty", "orderQtyUnitName" }.Select(f => labels[1][f]));
            // An empty list prints no labels at all.
            Assert.Equal("", Printed(() => print.FrmCommonPrint(new List<SortingDetailInfoMaster>())));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FillRecord_MatchesColumnsWhateverTheirCase_AndLeavesNullsUnset(bool fromDataReader)
        {
            // The template orders the fields itemCode then itemName, so each record follows that
            // order whatever the order of the columns in the table.
            string template = Path.GetTempFileName();
            File.WriteAllLines(template, new[] { "itemCode", "itemName" });
            GridppReport report = new GridppReport();
            report.LoadFromFile(template);
            // The columns differ in case from the template fields and include one extra column.
            // The expected records show that names match regardless of case and that the extra
            // column is ignored.
            DataTable dt = new DataTable();
            dt.Columns.Add("ITEMNAME");
            dt.Columns.Add("other");
            dt.Columns.Add("itemcode");
            dt.Rows.Add("白菜", "x", "1001");
            // The second row has DBNull for the name. The expected null shows that this field is
            // left at the null set by Append instead of being given DBNull.
            dt.Rows.Add(DBNull.Value, "y", "2002");

            if (fromDataReader)
            {
                GridppReportHelp.FillRecordToReport(report, dt.CreateDataReader());
            }
            else
            {
                GridppReportHelp.FillRecordToReportData(report, dt);
            }

            List<object[]> records = report.DetailGrid.Recordset.Records;
            Assert.Equal(2, records.Count);
            Assert.Equal(new object[] { "1001", "白菜" }, records[0]);
            Assert.Equal(new object[] { "2002", null }, records[1]);
        }

        [Fact]
        public void RGBToOleColor_PutsRedInTheLowByte()
        {
            // Red 0x11, green 0x22 and blue 0x33 give 0x332211, with red in the low byte and blue
            // in the high byte.
            Assert.Equal(0x332211u, GridppReportHelp.RGBToOleColor(0x11, 0x22, 0x33));
        }
    }
}
