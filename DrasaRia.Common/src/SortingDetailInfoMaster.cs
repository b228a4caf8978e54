/*
 * A data holder for one sorting detail line: which customer, order, route and item it belongs to,
 * with the ordered and shipped quantities and the unit names that labels print beside them.
 */
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 商品分拣明细
    /// </summary>
    public class SortingDetailInfoMaster
    {
        public string cateName { get; set; }
        public string custName { get; set; }
        public string custCode { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string orderNo { get; set; }
        public decimal orderQty { get; set; }
        /// <summary>
        /// The report test shows the label's order quantity comes from this field, not from
        /// orderQty: an item with orderQty 9 and orgOrderQty 5 prints 5.
        /// </summary>
        public decimal orgOrderQty { get; set; }
        public decimal outQty { get; set; }
        /// <summary>
        /// Unlike the other quantities, this is a string.
        /// </summary>
        public string dhQty { get; set; }
        public string itemUnitName { get; set; }
        public string unitName { get; set; }
        public string purUnitRateName { get; set; }
        public string picker1 { get; set; }
        public string pickerId { get; set; }
        public string routeName { get; set; }
        public string routeCode { get; set; }
        public string remark { get; set; }
    }
}
