/*
 * Prints sorting labels through Grid++Report from a single shared instance. FrmCommonPrint stores
 * the records in PrintItemMaster, then runs ItemLabelPrint on a separate STA thread and waits for
 * it to finish. ItemLabelReportFetchRecord reads the stored list back together with the Report
 * field and hands both to ItemReportFetchRecord. That method flattens the records into a DataTable
 * and fills the report's detail grid from it. The stored list is shared instance state, so it must
 * be set before the fetch runs.
 */
using DrasaRia.ItemManage.Entity;
using gregn6Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using DrasaRia.TLog;

namespace DrasaRia.GridReport.Entity
{
    /// <summary>
    /// 报表插件 - 打印
    /// </summary>
    public partial class GridppReportPrint
    {
        private GridppReportPrint() { }

        /// <summary>
        /// 获取报表示例模板目录路径，用于打印选择的默认文件夹
        /// </summary>
        public string PrintReportPath = GridppReportHelp.GetReportTemplatePath();

        private static GridppReportPrint instance;
        gregn6Lib.GridppReport Report = null;

        /// <summary>
        /// Creates the instance on the first call; every later call returns the same object, so
        /// PrintItemMaster and Report are shared by all callers.
        /// </summary>
        public static GridppReportPrint GetInstance()
        {
            if (instance == null)
            {
                instance = new GridppReportPrint();
            }
            return instance;
        }

        /// <summary>
        /// 公用商品分拣标签打印
        /// </summary>
        /// <param name="sortingRecordsList"></param>
        public void FrmCommonPrint(List<SortingDetailInfoMaster> sortingRecordsList)
        {
            if (sortingRecordsList == null || sortingRecordsList.Count <= 0)
            {
                return;
            }

            try
            {
                //通过 借用属性 传递给 FetchRecordInfos 事件的 参数 ReportReatils
                PrintItemMaster = sortingRecordsList;
                //避免打印黑色底色 凸显对话框，使用线程来开启一个新的帧
                //这是由于WCF命名管道应用调用多次报表插件造成的。
                Thread T1 = new Thread(ItemLabelPrint);
                // The apartment state is set before Start because it cannot be changed once the
                // thread runs; Join blocks the caller until the print thread ends, so
                // FrmCommonPrint returns only after printing.
                T1.SetApartmentState(ApartmentState.STA);
                T1.IsBackground = true;
                T1.Start();
                T1.Join();
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("打印错误 青禾商品标签报表打印FrmCommonPrint：{0}.", ex.Message));
            }
        }


        //商品标签
        public void ItemLabelReportFetchRecord()
        {
            // Uses whatever the Report field and PrintItemMaster hold at the moment it is called.
            ItemReportFetchRecord(Report, PrintItemMaster);
        }



        /// <summary>
        /// 商品标签打印数据
        /// </summary>
        /// <param name="Report"></param>
        public static void ItemReportFetchRecord(gregn6Lib.IGridppReport Report, List<SortingDetailInfoMaster> itemMaster)
        {
            if (itemMaster == null) { return; }
            DataTable dt = new DataTable("tableName");
            // Columns come from the public properties of the first item's runtime type; they are
            // added with no type, so each holds strings, and three extra columns that are not
            // properties follow them.
            Type modelType = itemMaster.FirstOrDefault().GetType();
            PropertyInfo[] modelProperties = modelType.GetProperties();
            foreach (PropertyInfo p in modelProperties)
            {
                dt.Columns.Add(p.Name);
            }
            dt.Columns.Add("Date");
            dt.Columns.Add("Time");
            dt.Columns.Add("orderQtyUnitName");


            itemMaster.ForEach(d =>
            {
                DataRow dr = dt.NewRow();

                dr["cateName"] = d.cateName;
                dr["custName"] = d.custName;
                dr["custCode"] = d.custCode;
                dr["itemCode"] = d.itemCode;
                dr["itemName"] = d.itemName;
                // The orderQty column is filled from orgOrderQty, not from orderQty.
                dr["orderQty"] = d.orgOrderQty;
                dr["outQty"] = d.outQty;
                // Falls back to itemUnitName when unitName is null or empty; in the designer's
                // test record unitName is set, so it is used.
                dr["orderQtyUnitName"] = string.IsNullOrEmpty(d.unitName) ? d.itemUnitName : d.unitName;
                dr["itemUnitName"] = d.itemUnitName;
                dr["unitName"] = d.unitName;
                dr["dhQty"] = d.dhQty;
                dr["picker1"] = d.picker1;
                dr["pickerId"] = d.pickerId;
                dr["orderNo"] = d.orderNo;
                dr["routeName"] = d.routeName;
                dr["routeCode"] = d.routeCode;
                dr["remark"] = d.remark;

                // Date and Time are read from the clock separately for each row.
                dr["Date"] = DateTime.Now.ToString("yyyy-MM-dd");
                dr["Time"] = DateTime.Now.ToString("HH:mm:ss");

                dt.Rows.Add(dr);
            });

            //报表数据赋值
            GridppReportHelp.FillRecordToReportData(Report, dt);
        }

        public List<SortingDetailInfoMaster> PrintItemMaster { get; set; }
    }
}
