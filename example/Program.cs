/*
 * Builds two sorting records and prints one label for each through the shared GridppReportPrint
 * instance.
 */
using DrasaRia.GridReport.Entity;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;

namespace LabelPrintExample
{
    /// <summary>
    /// 示例：为两件商品打印分拣标签
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The second record ships less than was ordered and has both an item unit and a unit
            // name, so its label shows the case where the order quantity unit is taken from
            // unitName.
            List<SortingDetailInfoMaster> sortingRecordsList = new List<SortingDetailInfoMaster>
            {
                new SortingDetailInfoMaster { cateName = "蔬菜", itemCode = "1001", itemName = "白菜", custCode = "C01", custName = "张三", orgOrderQty = 5, outQty = 5, itemUnitName = "斤", orderNo = "S001", routeName = "一号线" },
                new SortingDetailInfoMaster { cateName = "粮油", itemCode = "2002", itemName = "菜籽油", custCode = "C02", custName = "李四", orgOrderQty = 2, outQty = 1, itemUnitName = "斤", unitName = "桶", orderNo = "S002", routeName = "二号线" }
            };
            // GetInstance returns a shared object, so any report path set on it also applies here.
            GridppReportPrint.GetInstance().FrmCommonPrint(sortingRecordsList);
        }
    }
}
