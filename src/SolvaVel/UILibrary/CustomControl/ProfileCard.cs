/*
 * A white user control that stacks PropertyCardItem controls in a docked FlowLayoutPanel. It keeps
 * its own Height equal to the sum of the items' heights plus their top and bottom margins. Add
 * grows that height, while Remove and an item's Delete event shrink it, and Clear resets it to
 * zero. DoEdit, ApplyChange and DoCancel forward to every item in panel order. Enumeration yields
 * each child of the panel as a PropertyCardItem.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;

namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// 属性盒子的属性卡
    /// </summary>
    public partial class ProfileCard : UserControl, IEnumerable<PropertyCardItem>      
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProfileCard()
        {
            InitializeComponent();
            // Starts at zero because the height is built up from the items that get added,
            // overriding the designer's 30.
            this.Height = 0;
        }
        /// <summary>
        /// 添加属性条目
        /// </summary>
        /// <param name="pci">属性条目</param>
        public void Add(PropertyCardItem pci)
        {
            flpProperyBarContainer.Controls.Add(pci);
            //增加高度
            this.Height = this.Height + (pci.Height + pci.Margin.Top + pci.Margin.Bottom);
            // This handler only subtracts the item's height; it does not take the item out of the
            // panel.
            pci.Delete += (sender, e) =>
            {
                //减少高度
                this.Height = this.Height - (pci.Height + pci.Margin.Top + pci.Margin.Bottom);
            };
        }
        /// <summary>
        /// 删除属性条目
        /// </summary>
        /// <param name="pci">属性条目</param>
        public void Remove(PropertyCardItem pci)
        {
            // The subtraction uses the item's current Height and Margin. These must match their
            // values when the item was added, or the card's height drifts.
            flpProperyBarContainer.Controls.Remove(pci);
            //减少高度
            this.Height = this.Height - (pci.Height + pci.Margin.Top + pci.Margin.Bottom);
        }
        /// <summary>
        /// 删除所有属性
        /// </summary>
        public void Clear()
        {
            flpProperyBarContainer.Controls.Clear();
            this.Height = 0;
        }
        /// <summary>
        /// 属性条目总数
        /// </summary>
        public int Count
        {
            get { return flpProperyBarContainer.Controls.Count; }
        }
        /// <summary>
        /// 执行修改
        /// </summary>
        public void DoEdit()
        {
            foreach (PropertyCardItem pci in flpProperyBarContainer.Controls)
            {
                pci.DoEdit();
            }
        }
        /// <summary>
        /// 保存修改
        /// </summary>
        public void ApplyChange()
        {
            foreach (PropertyCardItem pci in flpProperyBarContainer.Controls)
            {
                pci.ApplyChange();
            }
        }
        /// <summary>
        /// 取消修改
        /// </summary>
        public void DoCancel()
        {
            foreach (PropertyCardItem pci in flpProperyBarContainer.Controls)
            {               
                pci.CancelChange();
            }
        }
        /// <summary>
        /// 控件改变大小事件
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnResize(System.EventArgs e)
        {
            // Stretches every item to the card's width so the rows fill it horizontally.
            foreach (Control c in flpProperyBarContainer.Controls)
            {
                c.Width = this.Width;
            }
            base.OnResize(e);
        }

        #region IEnumerable<PropertyCardItem> 成员

        public IEnumerator<PropertyCardItem> GetEnumerator()
        {
            foreach (Control c in flpProperyBarContainer.Controls)
            {
                // The cast throws InvalidCastException if any child of the panel is not a
                // PropertyCardItem.
                yield return (PropertyCardItem)c;
            }
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// The non-generic enumerator delegates to the typed one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
