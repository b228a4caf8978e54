/*
 * A WPF page for editing the sorting-label template with the Grid++Report designer control
 * PrintView. On load it makes sure a working copy ending in "New.grf" exists beside the base
 * template, loads that copy into the page's Report and binds it to the designer. Save posts the
 * designer's edits and writes them back to the working copy, and Restore replaces the working copy
 * with a fresh copy of the base template. Print Test sends one sample record through
 * GridppReportPrint. Saved edits go to the working copy, leaving the base template as the source
 * for Restore.
 */
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;
using System.Windows.Controls;
using gregn6Lib;
using Axgrdes6Lib;
using DrasaRia.GridReport.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.GridReport
{
    /// <summary>
    /// 模板设计
    /// </summary>
    public partial class WinDesignerPrintView : Page
    {
        private OpenFileDialog openFileDialog1;

        gregn6Lib.GridppReport Report = new gregn6Lib.GridppReport();

        public string PrintReportPath = GridppReportHelp.GetReportTemplatePath();

        public WinDesignerPrintView()
        {
            InitializeComponent();

            openFileDialog1 = new OpenFileDialog();
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!File.Exists(PrintReportPath + "ItemPrints-商品标签1New.grf"))
            {
                // File.Copy is called without the overwrite flag, which is why the existence check
                // comes first.
                File.Copy(PrintReportPath + "ItemPrints-商品标签1.grf", PrintReportPath + "ItemPrints-商品标签1New.grf");
            }

            Report.LoadFromFile(PrintReportPath + "ItemPrints-商品标签1New.grf");

            // The dialog serves as a holder here: its FileName is the path BtnSave_Click writes
            // to.
            openFileDialog1.FileName = PrintReportPath + "ItemPrints-商品标签1New.grf";

            openFileDialog1.InitialDirectory = "..\\..\\..\\..\\Reports";

            //绑定给设计窗口            
            PrintView.Report = Report;
        }

        private void BtnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Saving is skipped while FileName is empty, as it is before Page_Loaded sets it.
            if (openFileDialog1.FileName != "")
            {
                //Post本次设计的修改
                PrintView.Post();

                //保存到文件
                Report.SaveToFile(openFileDialog1.FileName);

                DrasaRiaMessageBox.ShowMsg("保存成功！");
            }
        }

        private void BtnRestore_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            if (File.Exists(PrintReportPath + "ItemPrints-商品标签1New.grf"))
            {
                string newTemplateFile = PrintReportPath + "ItemPrints-商品标签1New.grf";
                // The old copy is deleted first because File.Copy would throw on an existing
                // target.
                File.Delete(newTemplateFile);
                File.Copy(PrintReportPath + "ItemPrints-商品标签1.grf", newTemplateFile);
            }
            else
            {
                File.Copy(PrintReportPath + "ItemPrints-商品标签1.grf", PrintReportPath + "ItemPrints-商品标签1New.grf");
            }

            Report.LoadFromFile(PrintReportPath + "ItemPrints-商品标签1New.grf");


            //绑定给设计窗口
            PrintView.Report = Report;
            // Refreshes the designer so it shows the reloaded template.
            PrintView.UpdateUI();

            DrasaRiaMessageBox.ShowMsg("还原成功！");
        }


        private void BtnPrintTest_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Builds one sample record (ordered 5, out 3, unit 桶) and prints it through the shared
            // print instance; the printed quantity comes from orgOrderQty and the unit column from
            // unitName.
            int orderQty = 5;
            int outQty = 3;
            List<SortingDetailInfoMaster> sortingRecordsList = new List<SortingDetailInfoMaster>();
            SortingDetailInfoMaster sdi = new SortingDetailInfoMaster();
            sdi.cateName = "测试分类";
            sdi.custCode = "123456";
            sdi.custName = "测试会员";
            sdi.itemCode = "21156314556";
            sdi.itemName = "测试商品-老坛酸菜";
            sdi.orderNo = "S20150602066151";
            sdi.orderQty = orderQty;
            sdi.orgOrderQty = orderQty;
            sdi.outQty = outQty;
            sdi.remark = "我是备注我是备注我是备注我是备注我是备注";
            sdi.routeName = "测试数据";
            sdi.itemUnitName = "斤";
            sdi.routeCode = "123321";
            sdi.dhQty = "5";
            sdi.unitName = "桶";
            sdi.picker1 = "分拣员1";
            sdi.purUnitRateName = "桶";
            sortingRecordsList.Add(sdi);
            GridppReportPrint.GetInstance().FrmCommonPrint(sortingRecordsList);
        }
    }
}
