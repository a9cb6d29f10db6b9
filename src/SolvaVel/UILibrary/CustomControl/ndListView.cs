/*
 * Defines an owner-drawn ListView for Details view, plus the comparers and sorter behind its
 * click-to-sort columns. The control paints column headers and the selection bar as vertical
 * gradients made by Blend. It draws checkboxes, optional grid lines and cell text itself, and uses
 * a 17×17 image list to set row height. Its constructor creates a ListViewColumnSorter, which
 * subscribes to ColumnClick. Each click builds a ListViewColumnComparer around a comparer picked
 * from the column's Tag, then re-sorts the items. The string comparer orders text and puts empty
 * or null keys first when ascending and last when descending.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
        public class ndListView : ListView
        {


            /// <summary>
            /// Holds no images. It is assigned as SmallImageList only so its ImageSize sets the row
            /// height.
            /// </summary>
            private ImageList imageList = new ImageList();

            private bool isDrawGridLine;
            public bool IsDrawGridLine
            {
                get { return isDrawGridLine; }
                set { isDrawGridLine = value; }
            }

            private Color gridLineColor = Color.LightGray;
            public Color GridLineColor
            {
                get { return gridLineColor; }
                set { gridLineColor = value; }
            }

            private Color headerBackColor = Color.LightBlue;
            public Color HeaderBackColor
            {
                get { return headerBackColor; }
                set { headerBackColor = value; }
            }

            private Color selectedBarColor = Color.Blue;
            public Color SelectedBarColor
            {
                get { return selectedBarColor; }
                set { selectedBarColor = value; }
            }

            private int rowHeight;
            public int RowHeight
            {
                get
                {
                    // Reads the height back from whatever SmallImageList is assigned, so rows
                    // start at 17 pixels.
                    return SmallImageList.ImageSize.Height;
                }
                set
                {
                    // A square image size is used because only the height matters for rows.
                    // Reassigning SmallImageList makes the list take up the new height.
                    imageList.ImageSize = new Size(value, value);
                    SmallImageList = imageList;
                }
            }

            public ndListView()
            {
                // With OwnerDraw on, the overrides below do all painting; the draw-item override
                // paints nothing, so Details cells come only from the sub-item override.
                OwnerDraw = true;

                
                //启用双缓存
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
                this.UpdateStyles();

                // Passing this makes the sorter subscribe to ColumnClick, so clicking a header
                // sorts by that column with no further wiring.
                sorter = new ListViewColumnSorter(this);
                imageList.ImageSize = new Size(17, 17);
                View = View.Details;
                SmallImageList = imageList;
            }

            protected override void OnDrawItem(DrawListViewItemEventArgs e)
            {

            }

            ListViewColumnSorter sorter;
            public void SortColumn(int colIndex)
            {
                sorter.Sort(colIndex);
            }

            protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
            {
                const int CheckBoxSize = 10;
                TextFormatFlags tf = TextFormatFlags.Default;
                // Only Details view is painted here; in other views sub-items get no drawing from
                // this method.
                if (this.View == View.Details)
                {
                    #region DrawSubItem

                    // Only selected rows get a background fill; unselected cells keep whatever
                    // lies beneath. The size check skips zero-sized cells.
                    if (e.Item.Selected && e.Bounds.Width > 0 && e.Bounds.Height > 0)
                    {
                        //画选中条
                        Color[] linearGradientColors = new Color[] { 
						  Blend(this.selectedBarColor, Color.White, 90),
						  Blend(this.selectedBarColor, Color.White, 30),
						  Blend(this.selectedBarColor, Color.White, 80)};
                        float[] linearGradientPositions = new float[3] { 0f, 0.4f, 1f };
                        System.Drawing.Drawing2D.ColorBlend clrBlend = new System.Drawing.Drawing2D.ColorBlend();
                        clrBlend.Colors = linearGradientColors;
                        clrBlend.Positions = linearGradientPositions;

                        System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                            e.Bounds,
                            this.headerBackColor,
                            this.headerBackColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        // InterpolationColors replaces the two colours given to the constructor,
                        // so headerBackColor has no visible effect on the selection bar.
                        brush.InterpolationColors = clrBlend;

                        e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                        brush.Dispose();
                    }

                    //处理CheckBos
                    if (e.ColumnIndex == 0 && this.CheckBoxes == true)
                    {
                        // The checkbox is drawn 1 pixel in from the cell's left edge. It is
                        // centred vertically on an assumed 10-pixel box: for an 18-pixel row its
                        // top is Y + (18-10)/2 = Y + 4.
                        if (e.Item.Checked)
                        {
                            CheckBoxRenderer.DrawCheckBox(
                                e.Graphics,
                                new Point(e.SubItem.Bounds.X + 1, e.SubItem.Bounds.Y + (e.SubItem.Bounds.Height - CheckBoxSize) / 2),
                                System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                        }
                        else
                        {
                            CheckBoxRenderer.DrawCheckBox(
                            e.Graphics,
                            new Point(e.SubItem.Bounds.X + 1, e.SubItem.Bounds.Y + (e.SubItem.Bounds.Height - CheckBoxSize) / 2),
                            System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                        }

                    }

                    using (StringFormat sf = new StringFormat())
                    {
                        switch (e.Header.TextAlign)
                        {
                            case HorizontalAlignment.Center:
                                sf.Alignment = StringAlignment.Center;
                                break;
                            case HorizontalAlignment.Right:
                                sf.Alignment = StringAlignment.Far;
                                break;
                        }
                        sf.LineAlignment = StringAlignment.Center;

                        #region 画文本
                        tf = TextFormatFlags.NoPrefix |
                        TextFormatFlags.SingleLine |
                        TextFormatFlags.TextBoxControl |
                        TextFormatFlags.VerticalCenter |
                        TextFormatFlags.WordEllipsis |
                        TextFormatFlags.LeftAndRightPadding;

                        // Each cell gets its own rectangle outline, so neighbouring cells share
                        // their borders.
                        if (isDrawGridLine)
                        {
                            e.Graphics.DrawRectangle(new Pen(this.gridLineColor), e.SubItem.Bounds);
                        }

                        int TextHeight = e.Bounds.Height;
                        // Half the space left after the font height. For a 17-pixel row and a
                        // 12-pixel font, (17-12)/2 = 2, so the text moves down 2-1 = 1 pixel.
                        int PaddingLeft = (TextHeight - Font.Height) / 2;
                        Rectangle textR;
                        if (e.ColumnIndex == 0)
                        {
                            // In the first column the text starts 10 + 10/4 = 12 pixels to the
                            // right, clearing the checkbox area whether or not checkboxes are
                            // shown.
                            textR = new Rectangle(e.Bounds.X + CheckBoxSize + CheckBoxSize / 4, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                        }
                        else
                        {
                            textR = e.Bounds;
                        }
                        textR.Y += PaddingLeft - 1;
                        // Text is always black and uses the flags in tf: one line, shortened with
                        // an ellipsis when it overflows.
                        TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font,
                           textR, Color.Black, tf);

                        #endregion
                    }

                    #endregion
                }
            }


            protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
            {
                // Zero-sized headers are skipped before any brush is built from their bounds.
                if (e.Bounds.Width == 0 || e.Bounds.Height == 0)
                    return;
                using (StringFormat sf = new StringFormat())
                {

                    #region 判断文字的对齐方式

                    // Left alignment is StringFormat's default, so only Center and Right need a
                    // case.
                    switch (e.Header.TextAlign)
                    {
                        //文字居中
                        case HorizontalAlignment.Center:
                            {
                                sf.Alignment = StringAlignment.Center;
                                break;
                            }
                        //文字右对齐
                        case HorizontalAlignment.Right:
                            {
                                sf.Alignment = StringAlignment.Far;
                                break;
                            }
                    }
                    #endregion
                    sf.LineAlignment = StringAlignment.Center;
                    //设置表头渐进色
                    Color[] linearGradientColors = new Color[] { 
						Blend(headerBackColor, Color.White, 80),
						Blend(headerBackColor, Color.White, 50),
						headerBackColor};
                    float[] linearGradientPositions = new float[3] { 0f, 0.4f, 1f };
                    System.Drawing.Drawing2D.ColorBlend clrBlend = new System.Drawing.Drawing2D.ColorBlend();
                    clrBlend.Colors = linearGradientColors;
                    clrBlend.Positions = linearGradientPositions;

                    System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                        e.Bounds,
                        this.headerBackColor,
                        this.headerBackColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    brush.InterpolationColors = clrBlend;

                    e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                    brush.Dispose();

                    e.Graphics.DrawString(e.Header.Text, this.Font, Brushes.Black, e.Bounds, sf);
                    //画分开线条
                    e.Graphics.DrawLine(SystemPens.ActiveBorder, e.Bounds.Left + e.Bounds.Width - 2, 1, e.Bounds.Left + e.Bounds.Width - 2, e.Bounds.Bottom - 1);
                    e.Graphics.DrawLine(Pens.White, e.Bounds.Left + e.Bounds.Width - 1, 1, e.Bounds.Left + e.Bounds.Width - 1, e.Bounds.Bottom - 1);
                }
            }

            /// <summary>
            /// Moves each RGB channel Percentage percent of the way from SColor toward DColor,
            /// using integer maths that truncates. 0 returns SColor's RGB, 100 returns DColor's
            /// RGB, and alpha is always 255.
            /// </summary>
            private static Color Blend(Color SColor, Color DColor, int Percentage)
            {
                // Example with SColor (100,150,200), DColor white and 50%: R = 100 + 155*50/100 =
                // 177, G = 150 + 105*50/100 = 202, B = 200 + 55*50/100 = 227.
                int R = (int)(SColor.R + (DColor.R - SColor.R) * Percentage / 100);
                int G = (int)(SColor.G + (DColor.G - SColor.G) * Percentage / 100);
                int B = (int)(SColor.B + (DColor.B - SColor.B) * Percentage / 100);
                return Color.FromArgb(R, G, B);
            }



        }

    #region ListViewSortComparer

    /// <summary>
    /// ListView的排序规则对象的基类。
    /// </summary>
    public abstract class ListViewComparerBase : System.Collections.IComparer
    {
        #region Fields
        /// <summary>
        /// 用于描述ListView的排序规则对象的排序方式。
        /// </summary>
        protected System.Windows.Forms.SortOrder sortOrder = System.Windows.Forms.SortOrder.Ascending;
        #endregion

        #region CTORs
        public ListViewComparerBase()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// 获取或设置用于描述ListView的排序规则对象的排序方式。
        /// </summary>
        public System.Windows.Forms.SortOrder SortOrder
        {
            // Each call to Compare in ListViewColumnComparer overwrites this value on its inner
            // comparer.
            get { return sortOrder; }
            set { sortOrder = value; }
        }
        #endregion

        #region CTORs
        /// <summary>
        /// 初始化ListViewComparerBase的新实例。
        /// </summary>
        /// <param name="pSortOrder">用于描述ListView的排序规则对象的排序方式。</param>
        public ListViewComparerBase(System.Windows.Forms.SortOrder pSortOrder)
        {
            sortOrder = pSortOrder;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 为实现IComparer接口提供的比较方法。
        /// </summary>
        /// <param name="x">排序比较中第一个比较元。</param>
        /// <param name="y">排序比较中第二个比较元。</param>
        /// <returns>指定x与y的比较结果。</returns>
        public abstract int Compare(object x, object y);

        /// <summary>
        /// 指定x与y是否存在为空或空字符。
        /// </summary>
        /// <param name="x">排序比较中第一个比较元。</param>
        /// <param name="y">排序比较中第二个比较元。</param>
        /// <returns>x、y中有存在空或空字符返回真，否则返回假。</returns>
        protected bool IsHasEmptyOrNullValue(object x, object y)
        {
            // A value counts as empty when it is null or its ToString() is the empty string.
            if (x == null || x.ToString().Equals(""))
            {
                return true;
            }
            if (y == null || y.ToString().Equals(""))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 比较存在为空或空字符的x与y。
        /// </summary>
        /// <param name="x">排序比较中第一个比较元。</param>
        /// <param name="y">排序比较中第二个比较元。</param>
        /// <returns>指定x与y的比较结果。</returns>
        protected int CompareEmpty(object x, object y)
        {
            // Two empty keys compare as equal.
            if (x == null || x.ToString().Equals(""))
            {
                if (y == null || y.ToString().Equals(""))
                {
                    return 0;
                }
            }
            if (x == null || x.ToString().Equals(""))
            {
                // When only x is empty, ascending order compares "" with y, which is negative for
                // any non-empty string, so empty keys sort first. Descending order flips the sign,
                // so they sort last.
                if (sortOrder == SortOrder.Ascending)
                {
                    // The cast requires y to be a string; keys from ListViewColumnComparer are
                    // always sub-item text.
                    return String.Compare("", (string)y);
                }
                return String.Compare((string)y, "");
            }
            // The mirror case, for when only y is empty. Ascending order gives a positive result
            // here, which again puts the empty key first.
            if (y == null || y.ToString().Equals(""))
            {
                if (sortOrder == SortOrder.Ascending)
                {
                    return String.Compare((string)x, "");
                }
                return String.Compare("", (string)x);
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// 文本排序规则，继承自ListViewComparerBase。
    /// </summary>
    public class ListViewStringComparer : ListViewComparerBase
    {
        override public int Compare(object x, object y)
        {
            // Empty or null keys are handled by the base class. This keeps them together at one
            // end and keeps String.Compare away from null.
            if (IsHasEmptyOrNullValue(x, y))
            {
                return CompareEmpty(x, y);
            }
            // Descending order swaps the arguments instead of negating the result.
            if (SortOrder == System.Windows.Forms.SortOrder.Ascending)
            {
                return String.Compare((string)x, (string)y);
            }
            return String.Compare((string)y, (string)x);
        }
    }

    /// <summary>
    /// ListView的排序规则对象。
    /// </summary>
    public class ListViewColumnComparer : ListViewComparerBase
    {
        #region Fields
        /// <summary>
        /// Index of the sub-item whose text is compared. It defaults to 0 when no column is given.
        /// </summary>
        private int col;
        private ListViewComparerBase comparer;
        #endregion

        #region CTORs
        /// <summary>
        /// 初始化ListViewColumnComparer的新实例。
        /// </summary>
        public ListViewColumnComparer()
        {
        }

        public ListViewColumnComparer(ListViewComparerBase comparer)
        {
            col = 0;
            this.comparer = comparer;
        }
        /// <summary>
        /// 初始化ListViewColumnComparer的新实例。
        /// </summary>
        /// <param name="column">用于排序的列序号。</param>
        public ListViewColumnComparer(int column)
        {
            col = column;
        }

        /// <summary>
        /// 初始化ListViewColumnComparer的新实例。
        /// </summary>
        /// <param name="column">用于排序的列序号</param>
        /// <param name="comparer">用于指定数据类型的比较类</param>
        public ListViewColumnComparer(int column, ListViewComparerBase comparer)
        {
            col = column;
            this.comparer = comparer;
        }
        #endregion
        #region Properties
        /// <summary>
        /// 获取或设置用于排序的值类型。
        /// </summary>
        public ListViewComparerBase Comparer
        {
            get { return comparer; }
            set { comparer = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// 执行key1与key2的排序规则比较。
        /// </summary>
        /// <param name="x">排序比较中第一个比较元。</param>
        /// <param name="y">排序比较中第二个比较元。</param>
        /// <returns>指定key1与key2的比较结果。</returns>
        public override int Compare(object x, object y)
        {
            // Any failure, such as a column index beyond the sub-items, makes the pair compare as
            // equal instead of stopping the sort.
            try
            {
                ListViewItem list_x = x as ListViewItem;
                // Objects that are not ListViewItems compare as equal to everything.
                if (list_x == null) return 0;
                ListViewItem list_y = y as ListViewItem;
                if (list_y == null) return 0;
                //如果欲比较的ListViewItem不是同一类型返回0
                if (list_x.SubItems.Count == list_y.SubItems.Count)
                {
                    // Only the text of the chosen sub-item is compared. Items with different
                    // sub-item counts skip this block and return 0.
                    string key1 = ((ListViewItem)x).SubItems[col].Text;
                    string key2 = ((ListViewItem)y).SubItems[col].Text;
                    if (comparer == null)
                    {
                        // With no comparer set, a new string comparer is made on every call.
                        ListViewComparerBase comparer = new ListViewStringComparer();
                        comparer.SortOrder = this.sortOrder;
                        return comparer.Compare(key1, key2);
                    }
                    // The inner comparer's order is overwritten before every comparison. A
                    // comparer shared through the sorter's dictionary therefore takes on the order
                    // of whichever column sorter used it last.
                    comparer.SortOrder = this.sortOrder;
                    return comparer.Compare(key1, key2);
                }
            }
            catch
            {
                return 0;
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// 用于为ListView指定排序规则的类。
    /// </summary>
    public class ListViewColumnSorter : IDisposable
    {
        #region Fields
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.SortOrder sortOrder;
        /// <summary>
        /// Maps a column Tag's ToString() to the comparer used for that column. It starts with one
        /// entry, "String".
        /// </summary>
        private System.Collections.Generic.Dictionary<string, ListViewComparerBase> comparerCollection =
            new System.Collections.Generic.Dictionary<string, ListViewComparerBase>();
        /// <summary>
        /// -1 matches no column index, so the first sort of any column is ascending.
        /// </summary>
        private int sortColumn = -1;
        #endregion

        #region CTORs
        public ListViewColumnSorter()
        {
            ListViewStringComparer defaultComparer = new ListViewStringComparer();
            comparerCollection.Add("String", defaultComparer);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 获取或设置需要指定排序规则的ListView对象。
        /// </summary>
        public System.Windows.Forms.ListView ListView
        {
            get { return listView; }
            set
            {
                // Unsubscribing from the previous ListView first stops one sorter from reacting to
                // clicks on two lists.
                if (listView != null)
                {
                    listView.ColumnClick -= new System.Windows.Forms.ColumnClickEventHandler(listview_ColumnClick);
                }
                listView = value;
                if (listView != null)
                {
                    listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(listview_ColumnClick);
                }
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// 处理ListView的ColumnClick事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">包含事件数据的 EventArgs。</param>
        private void listview_ColumnClick(object sender,
            System.Windows.Forms.ColumnClickEventArgs e)
        {
            Sort(e.Column);
        }
        #endregion

        #region CTORs
        /// <summary>
        /// 初始化ListViewColumnSorter类的新实例。
        /// </summary>
        /// <param name="listView">需要指定排序规则的ListView对象。</param>
        public ListViewColumnSorter(System.Windows.Forms.ListView listView)
            : this()
        {
            // Goes through the property so the ColumnClick handler is attached.
            this.ListView = listView;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 根据指定列排序方式进行排序。
        /// </summary>
        /// <param name="column">列数。</param>
        public void Sort(int column)
        {
            // Clicking the same column again flips the order; a new column always starts
            // ascending. Example: clicking column 2 sorts ascending, clicking it again sorts
            // descending, then clicking column 3 sorts ascending.
            if (column == sortColumn)
            {
                if (sortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    sortOrder = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    sortOrder = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                sortOrder = System.Windows.Forms.SortOrder.Ascending;
            }
            // Stored before the sort runs, so the next call can tell whether the same column was
            // clicked again.
            this.sortColumn = column;
            ListViewComparerBase comparer = null;
            // A column with no Tag, or a Tag that is not a key in the dictionary, gets a new
            // string comparer.
            if (ListView.Columns[column].Tag != null)
            {
                if (comparerCollection.ContainsKey(ListView.Columns[column].Tag.ToString()))
                {
                    comparer = comparerCollection[ListView.Columns[column].Tag.ToString()];
                }
                else
                    comparer = new ListViewStringComparer();
            }
            else
                comparer = new ListViewStringComparer();
            ListViewColumnComparer lvwColumnSorter = new ListViewColumnComparer(column, comparer);
            lvwColumnSorter.SortOrder = this.sortOrder;
            // Assigning ListViewItemSorter hands the comparer to the ListView, and Sort() then
            // applies it to every item.
            ListView.ListViewItemSorter = lvwColumnSorter;
            ListView.Sort();
        }

        /// <summary>
        /// 释放ListViewColumnSorter使用的资源。
        /// </summary>
        public void Dispose()
        {
            if (this.listView != null)
            {
                // The handler is removed and the dictionary cleared only while a ListView is
                // attached.
                listView.ColumnClick -= new System.Windows.Forms.ColumnClickEventHandler(listview_ColumnClick);
                comparerCollection.Clear();
            }
        }
        #endregion
    }
    #endregion
}
