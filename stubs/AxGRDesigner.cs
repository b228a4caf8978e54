// Stand-in for Grid++Report 6. 替身：代替 Grid++Report 6 的报表设计器控件 Axgrdes6Lib.AxGRDesigner（不提供设计界面）。
using gregn6Lib;
using System.Windows.Forms;

namespace Axgrdes6Lib
{
    /// <summary>
    /// 报表设计器控件
    /// </summary>
    public class AxGRDesigner : Control
    {
        public GridppReport Report { get; set; }

        /// <summary>
        /// 提交设计修改到报表：替身无设计界面，没有待提交的修改
        /// </summary>
        public void Post()
        {
        }

        public void UpdateUI()
        {
            Invalidate();
        }
    }
}
