/*
 * A VScrollBar subclass that adds only a stored ValLargeChange integer. The value is not passed to
 * the base LargeChange property, so setting it does not change scrolling by itself.
 */
using System.Windows.Forms;
namespace SolvaVel.UILibrary
{
    /// <summary>
    /// 自定义的一款垂直滚动条，主要是为了实现子页面的滚动
    /// </summary>
    public class SubPageVScrollBar : VScrollBar
    {
        /// <summary>
        /// 一个大的滚动幅度值
        /// </summary>
        protected int valLargeChange;

        public int ValLargeChange
        {
            get { return valLargeChange; }
            set { valLargeChange = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public SubPageVScrollBar()
        {

        }
    }
}
