/*
 * Prints item labels from the user's copy of the item label template, with records supplied
 * through ItemLabelReportFetchRecord.
 */
namespace DrasaRia.GridReport.Entity
{
    /// <summary>
    /// 报表插件 - 商品标签打印
    /// </summary>
    public partial class GridppReportPrint
    {
        /// <summary>
        /// 按用户的商品标签模板打印 PrintItemMaster（在 STA 线程中运行）
        /// </summary>
        private void ItemLabelPrint()
        {
            GridppReportHelp.CopyPrintView("ItemPrints-商品标签1");
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(PrintReportPath + "ItemPrints-商品标签1New.grf");
            // The handler is attached before Print so the report can ask for its records while it
            // prints.
            Report.FetchRecord += ItemLabelReportFetchRecord;
            Report.Print(false);
        }
    }
}
