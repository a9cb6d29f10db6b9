/*
 * A virtual-mode ListView that shows image thumbnails held in a private ImageList, with one
 * ImageListViewItem wrapper per row kept in a parallel list. Slot 0 of the ImageList always holds
 * the loading placeholder, and any item whose image index is 0 is drawn with it. Adding or
 * removing items calls EndLoading, which resizes the virtual list and reapplies icon spacing,
 * unless a BeginLoading batch is open. The control also extends Shift+click range selection,
 * tracks the first visible item after scrolling and raises an event when it changes, and can show
 * a translucent ghost window of the selected thumbnails while dragging.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SolvaVel.UILibrary
{
    public class ImageListView : ListView
    {
        /// <summary>
        /// Win32 list-view message that sets icon spacing. Its lParam packs the width in the low
        /// word and the height in the high word.
        /// </summary>
        private const int LVM_SETICONSPACING = 4149;

        [DllImport("user32.dll ", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private ImageList mImageList;
        private bool isLoading;
        /// <summary>
        /// Holds the Shift-click selection range that OnMouseDown computes and
        /// OnVirtualItemsSelectionRangeChanged applies.
        /// </summary>
        protected ImageListView.Context context = new ImageListView.Context();
        protected ImageListView.GhostImage ghostImage;
        /// <summary>
        /// Set by a left click made while Shift is held, and cleared by the next key press or once
        /// the range has been applied.
        /// </summary>
        private bool mShiftClickPending;

        [Category("ImageListView")]
        [Description("当控件的第一个可视项发生改变时触发此事件。")]
        public event EventHandler FirstVisibleItemChanged;
        [Category("ImageListView")]
        [Description("当控件中的项被移除时触发此事件。")]
        public event EventHandler AfterItemRemoved;

        #region CustomAttributes
        private Size mItemSize = new Size(90, 90);
        private bool mKeepScale = true;
        #endregion

        public ImageListView()
        {
            DoubleBuffered = true;
            // In virtual mode, rows are supplied on demand by OnRetrieveVirtualItem from mItems,
            // and VirtualListSize must track mItems.Count.
            VirtualMode = true;
            mImageList = new ImageList();
            mImageList.ColorDepth = ColorDepth.Depth32Bit;
            mImageList.ImageSize = new Size(85, 85);
            LargeImageList = mImageList;
            // Reserves image index 0 for the placeholder. Items created without an image point at
            // it, and HasImage treats index 0 as no image.
            mImageList.Images.Add(this.LoadingImage);
            mItems = new List<ImageListViewItem>();
        }

        #region CustomProperties     
        [Category("ImageListView")]
        [Description("设置或获取每项的大小。")]
        public Size ItemSize
        {
            get { return mItemSize; }
            set
            {
                if (mItemSize != value)
                {
                    mItemSize = value;
                    // Packs the size as height * 65536 + width. For 90x90 this is 90 * 65536 + 90
                    // = 5898330.
                    SendMessage(Handle, LVM_SETICONSPACING, 0, 65536 * mItemSize.Height + mItemSize.Width);
                    this.Refresh();
                }
            }
        }

        [Category("ImageListView")]
        [Description("设置或获取图片的大小。")]
        public Size ImageSize
        {
            get { return mImageList.ImageSize; }
            set
            {
                if (mImageList.ImageSize != value)
                {
                    // Only affects images added later. Thumbnails already stored keep their old
                    // size.
                    mImageList.ImageSize = value;
                }
            }
        }

        Image mLoading = null;
        [Category("ImageListView")]
        [Description("设置或获取默认的图片。")]
        [DefaultValue(null)]
        public Image LoadingImage
        {
            get
            {
                if (mLoading == null)
                {
                    // Falls back to the library's embedded resource when no placeholder has been
                    // set.
                    mLoading = UILibrary.Properties.Resources.None;
                }
                return mLoading;
            }
            set
            {
                mLoading = value;
                if (mImageList.Images.Count > 0)
                {
                    // Replaces slot 0 in place so every placeholder item shows the new image. The
                    // image is stretched to ImageSize without keeping its aspect ratio.
                    mImageList.Images[0] = ScaleImage(mLoading, this.ImageSize);
                }
                else
                {
                    mImageList.Images.Add(value);
                }
                this.Refresh();
            }
        }

        List<ImageListViewItem> mItems;
        [Category("ImageListView")]
        [Description("获取列表的项集合。")]
        public List<ImageListViewItem> ImageItems
        {
            get { return mItems; }
        }

        ImageListViewItem mFirstVisibleItem;
        [Category("ImageListView")]
        [Description("获取列表的第一个可见项。")]
        [Browsable(false)]
        public ImageListViewItem FirstVisibleItem
        {
            get
            {
                // The cached item is recomputed when it is unset or has been removed from
                // ImageItems, because Index returns -1 once the item is no longer in the list.
                if (mFirstVisibleItem == null || mFirstVisibleItem.Index < 0)
                {
                    if (ImageItems.Count > 0)
                    {
                        mFirstVisibleItem = GetFirstVisibleItem();
                    }
                }
                return mFirstVisibleItem;
            }
        }

        [Category("ImageListView")]
        [Description("获取列表控件的最后一个可见项。")]
        [Browsable(false)]
        public ImageListViewItem LastVisibleItem
        {
            get
            {
                if (Items.Count > 0)
                {
                    // Scans forward from the first visible item and returns the first row whose
                    // bounds no longer intersect the client area. If every remaining row
                    // intersects, it returns the last item.
                    for (int i = FirstVisibleItem.Index; i < Items.Count; i++)
                    {
                        if (!ClientRectangle.IntersectsWith(Items[i].Bounds))
                        {
                            return ImageItems[i];
                        }
                    }
                    return ImageItems[ImageItems.Count - 1];
                }
                else
                {
                    return null;
                }
            }
        }

        [Category("ImageListView")]
        [Description("是否保持图片原始的长宽比。")]
        [DefaultValue(true)]
        public bool KeepScale
        {
            get { return mKeepScale; }
            set { mKeepScale = value; }
        }

        [Category("ImageListView")]
        [Description("获取选中项。")]
        [DefaultValue(null)]
        [Browsable(false)]
        public List<ImageListViewItem> SelectedItems
        {
            get
            {
                List<ImageListViewItem> selectedItems = new List<ImageListViewItem>();
                // Maps each selected virtual index to the wrapper at the same position in
                // ImageItems.
                for (int i = 0; i < SelectedIndices.Count; i++)
                {
                    ImageListViewItem imageListViewItem = ImageItems[SelectedIndices[i]];
                    selectedItems.Add(imageListViewItem);
                }
                return selectedItems;
            }
        }

        private bool mShowDragImage = false;
        [Category("ImageListView")]
        [Description("是否在拖拽时显示透明图标。")]
        [DefaultValue(false)]
        public bool ShowDragImage
        {
            get { return mShowDragImage; }
            set { mShowDragImage = value; }
        }

        internal ImageList ImageList
        {
            get { return mImageList; }
        }

        #endregion

        #region CustomMethods

        /// <summary>
        /// 执行后续更改与加载相关的工作。更改后应该调用EndLoading()方法。
        /// </summary>
        public void BeginLoading()
        {
            this.isLoading = true;
        }

        /// <summary>
        /// 执行加载或更改后的提交操作。
        /// </summary>
        public void EndLoading()
        {
            this.isLoading = false;
            if (!this.IsDisposed)
            {
                // Brings the virtual row count in line with ImageItems after a batch, and
                // reapplies icon spacing for the new item count.
                this.VirtualListSize = this.ImageItems.Count;
                SendMessage(Handle, LVM_SETICONSPACING, 0, 65536 * mItemSize.Height + mItemSize.Width);
                if (ImageItems.Count > 0)
                {
                    OnFirstVisibleItemChanged();
                }
            }
        }

        /// <summary>
        /// 添加一个图片文件到列表，并自动创建一个表示该项的ImageListViewItem。
        /// </summary>
        public ImageListViewItem AddImage(string fileName)
        {
            // A missing path or file yields a placeholder item without ImagePath.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return this.NewImageListViewItem();
            }
            try
            {
                // The file is opened with read access and ReadWrite sharing, so a file that
                // another process has open for writing can still be read.
                using (System.IO.FileStream fs = System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    using (Image image = Image.FromStream(fs))
                    {
                        ImageListViewItem item = this.AddImage(image);
                        item.ImagePath = fileName;
                        return item;
                    }
                }

            }
            catch
            {
                // If the file cannot be decoded, the item still records ImagePath but shows the
                // placeholder, because AddImage treats LoadingImage as no image.
                ImageListViewItem item1 = this.AddImage(this.LoadingImage);
                item1.ImagePath = fileName;
                return item1;
            }
        } 

        /// <summary>
        /// 添加一个图片到列表，并返回一个ImageListViewItem。
        /// </summary>
        public ImageListViewItem AddImage(Image image)
        {
            return AddImage(image, KeepScale);
        }

        /// <summary>
        /// 添加一个图片到列表。确定是否调整图片大小直接特定大小。
        /// </summary>
        public ImageListViewItem AddImage(Image image, bool createThumbnail)
        {
            // Null or the placeholder itself maps to image slot 0, and no new ImageList entry is
            // created.
            if (image == null || image.Equals(LoadingImage))
            {
                ImageListViewItem nullItem = new ImageListViewItem(this, 0);
                mItems.Add(nullItem);
                if (!isLoading)
                {
                    this.EndLoading();
                }
                return nullItem;
            }

            Image srcImage;
            if (createThumbnail)
            {
                //能保持原始比例的放大或缩小
                srcImage = ImageListView.CreateThumbnail(image, ImageSize);
                mImageList.Images.Add(srcImage);
            }
            else
            {
                mImageList.Images.Add(image);
            }

            // The new image is always appended, so its slot is the last index.
            ImageListViewItem item = new ImageListViewItem(this, mImageList.Images.Count - 1);
            mItems.Add(item);
            // Outside a BeginLoading batch, each single add commits at once.
            if (!isLoading)
            {
                this.EndLoading();
            }

            return item;
        }

        /// <summary>
        /// 添加一个表示加载中图片的项。用于启动异步加载过程，在加载完成后设置列表中该项的图片。加载完成后EndLoading()应该被调用。
        /// </summary>
        public ImageListViewItem NewImageListViewItem()
        {
            return this.AddImage((Image)null);
        }

        public void RemoveAt(int index)
        {
            if (index >= 0 && index < ImageItems.Count)
            {
                // Slot 0 is shared by all placeholder items and is never overwritten. Other slots
                // are overwritten with the placeholder rather than removed, because removing an
                // ImageList entry would shift the stored indices of all later items.
                if (this.Items[index].ImageIndex > 0)
                {
                    mImageList.Images[this.Items[index].ImageIndex] = this.LoadingImage;
                }
                // The selection is cleared while the row still exists, before the wrapper is
                // removed and the virtual size shrinks.
                if (ImageItems[index].ListViewItem.Selected) ImageItems[index].ListViewItem.Selected = false;
                ImageItems.RemoveAt(index);
                VirtualListSize--;
                if (!isLoading)
                {
                    this.EndLoading();
                }
                OnAfterItemRemoved();
            }
        }

        public void Clear()
        {
            // The virtual size is set to 0 first so the list view requests no rows from the
            // emptied collections. Slot 0 is then restored so the placeholder invariant holds
            // again.
            VirtualListSize = 0;
            mImageList.Images.Clear();
            mImageList.Images.Add(LoadingImage);
            mItems.Clear();
        }

        /// <summary>
        /// Suppresses repainting while a BeginLoading batch is open.
        /// </summary>
        public void Refresh()
        {
            if (!isLoading)
            {
                Invalidate();
            }
        }

        public void SelectAll()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                this.Items[i].Selected = true;
            }
        }

        public void SelectNone()
        {
            SelectedIndices.Clear();
        }

        public void ReSelect()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                // Inverts the selection state of each row.
                this.Items[i].Selected = !this.Items[i].Selected;
            } 
        }

        #endregion

        #region OverrideMethods

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            // The row index maps one-to-one to ImageItems, so VirtualListSize must not exceed
            // ImageItems.Count.
            e.Item = ImageItems[e.ItemIndex].InternalItem;
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // 276 and 277 are WM_HSCROLL and WM_VSCROLL; 522 is WM_MOUSEWHEEL. The first
                // visible item is measured after base processing scrolls the view. All exceptions
                // in message handling are swallowed.
                base.WndProc(ref m);

                if (m.Msg == 276 || m.Msg == 277 || m.Msg == 522)
                {
                    ImageListViewItem newFirstVisibleItem = GetFirstVisibleItem();
                    // Compared by reference, so the event fires only when a different wrapper
                    // becomes first.
                    if (newFirstVisibleItem != mFirstVisibleItem)
                    {
                        mFirstVisibleItem = newFirstVisibleItem;
                        OnFirstVisibleItemChanged();
                    }
                }
            }
            catch
            {
            }
        }

        protected virtual void OnFirstVisibleItemChanged()
        {
            if(FirstVisibleItemChanged!=null)
            {
                FirstVisibleItemChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnAfterItemRemoved()
        {
            if(AfterItemRemoved!=null)
            {
                AfterItemRemoved(this, EventArgs.Empty);
            }
        }

        private ImageListViewItem GetFirstVisibleItem()
        {
            if (ImageItems.Count > 0)
            {
                //查找显示区域第一个可见项
                Point p = new Point(0, 0);
                ListViewItem item = null;
                // Probes diagonally from the top-left corner one pixel at a time until it finds an
                // item or passes the bottom edge. If the first icon starts at (4, 4), the fifth
                // probe finds it.
                while ((item = GetItemAt(p.X, p.Y)) == null)
                {
                    p.X += 1;
                    p.Y += 1;
                    if (p.Y > ClientRectangle.Bottom)
                    {
                        break;
                    }
                }
                if (item != null)
                {
                    // Tag holds the owning wrapper, which the ImageListViewItem constructor sets.
                    return (ImageListViewItem)item.Tag;
                }
            }
            return null;
        }

        private ImageListView.GhostImage CreateGhostImage(List<ImageListViewItem> items)
        {
            if (items.Count <= 0)
            {
                return null;
            }
            // The canvas is based on the first selected image and enlarged by 10% per item, up to
            // 30%. With 100x100 images, one item gives 110x110, two give 120x120, and three or
            // more give 130x130.
            SizeF size = items[0].Image.Size;
            if (items.Count >= 3)
            {
                size.Width = size.Width * 1.3f;
                size.Height = size.Height * 1.3f;
            }
            else
            {
                size.Width = size.Width * (100f + 10f * items.Count) / 100f;
                size.Height = size.Height * (100f + 10f * items.Count) / 100f;
            }

            //创建一个包含图片项的画布
            Bitmap bitmap = new Bitmap((int)size.Width, (int)size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                if (items.Count > 3)
                {
                    // Draws the first three items, with item 0 drawn last (on top) at a 20% offset
                    // and item 2 at the origin. A rounded badge with the total count is then
                    // centred over them.
                    for (int i = 2; i >= 0; i--)
                    {
                        g.DrawImage(items[i].Image, items[i].Image.Size.Width / 10f * (2 - i), items[i].Image.Size.Height / 10f * (2 - i));
                    }
                    string count = items.Count.ToString();
                    Font font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
                    SizeF countSize = g.MeasureString(count, font);
                    RectangleF rect = new RectangleF((bitmap.Width - countSize.Width) / 2 - 2, (bitmap.Height - countSize.Height) / 2 - 2, countSize.Width + 4, countSize.Height + 4);
                    GraphicsPath p = RoundRect(rect, 5, 5, 5, 5);
                    using (Brush b = new SolidBrush(Color.RoyalBlue))
                    {
                        g.FillPath(b, p);
                    }

                    using (Pen pen = new Pen(Color.White, 2))
                    {
                        g.DrawPath(pen, p);
                    }

                    g.DrawString(count, font, Brushes.White, new PointF(
                        rect.X + (rect.Width - countSize.Width) / 2,
                        rect.Y + (rect.Height - countSize.Height) / 2));
                }
                else
                {
                    // Up to three items are stacked the same way with no badge. The last item is
                    // drawn first at the origin and item 0 last at the largest offset.
                    for (int i = items.Count - 1; i >= 0; i--)
                    {
                        g.DrawImage(items[i].Image, items[i].Image.Size.Width / 10 * (items.Count - i - 1), items[i].Image.Size.Height / 10f * (items.Count - i - 1));
                    }
                }
            }
            // The ghost window is owned by the form containing the list and is shown as soon as it
            // is constructed.
            return new ImageListView.GhostImage(bitmap, TopLevelControl as Form);
        }

        /// <summary>
        /// Stores the inclusive index range that a Shift-click should select, with -1 meaning there
        /// is no range.
        /// </summary>
        protected class Context
        {
            private bool mShiftPressed;
            private int mStartIndex = -1;
            private int mEndIndex = -1;

            #region 选中项上下文
            public int SelectionStartIndex
            {
                get { return mStartIndex; }
                set { mStartIndex = value; }
            }
            public int SelectionEndIndex
            {
                get { return mEndIndex; }
                set { mEndIndex = value; }
            }
            public bool ShiftPressed
            {
                get { return mShiftPressed; }
                set { mShiftPressed = value; }
            }
            #endregion
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            mShiftClickPending = false;
            context.ShiftPressed = e.Shift;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            context.ShiftPressed = e.Shift;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Records that the next range-selection notification comes from this Shift+left click.
            mShiftClickPending = context.ShiftPressed && e.Button == MouseButtons.Left;
            if (context.ShiftPressed && e.Button == MouseButtons.Left)
            {
                ListViewItem item = GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    // With several items selected, the anchor is the first selected row, or the
                    // last one if the first has focus, so the range extends away from the focused
                    // end.
                    if (SelectedIndices.Count > 1)
                    {
                        ListViewItem rangeStartItem = Items[SelectedIndices[0]];
                        if (rangeStartItem.Focused)
                        {
                            rangeStartItem = Items[SelectedIndices[SelectedIndices.Count - 1]];
                        }
                        RecalculateContext(rangeStartItem, item);
                    }
                    else
                    {
                        //如果没有选择项，那么使用列表的焦点项改变上下文
                        if (this.FocusedItem != null)
                        {
                            RecalculateContext(this.FocusedItem, item);
                        }
                        else
                        {
                            // Without a focused item there is no anchor, so the range is cleared
                            // and the click keeps the list view's own behaviour.
                            context.SelectionStartIndex = context.SelectionEndIndex = -1;
                        }
                    }
                }
                else
                {
                    context.SelectionStartIndex = context.SelectionEndIndex = -1;
                }
            }
        }

        /// <summary>
        /// Orders the two indices so the start is never greater than the end. Anchor 7 with a click
        /// on 3 gives 3..7.
        /// </summary>
        private void RecalculateContext(ListViewItem rangeStartItem, ListViewItem item)
        {
            if (item.Index < rangeStartItem.Index)
            {
                context.SelectionStartIndex = item.Index;
                context.SelectionEndIndex = rangeStartItem.Index;
            }
            else
            {
                context.SelectionStartIndex = rangeStartItem.Index;
                context.SelectionEndIndex = item.Index;
            }
        }

        protected override void OnVirtualItemsSelectionRangeChanged(ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // Replaces the range the list view picked with the one computed in OnMouseDown: all
            // rows are deselected, then each index in the stored range is selected. The pending
            // flag is cleared first, so these selection changes are not handled again as the same
            // Shift-click.
            if (e.IsSelected && mShiftClickPending)
            {
                mShiftClickPending = false;
                foreach (int index in SelectedIndices)
                {
                    Items[index].Selected = false;
                }
                if (context.SelectionStartIndex >= 0 && context.SelectionEndIndex >= 0)
                {
                    for (int i = context.SelectionStartIndex; i <= context.SelectionEndIndex; i++)
                    {
                        Items[i].Selected = true;
                    }
                }
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            base.OnDrawColumnHeader(e);
            e.DrawDefault = true;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Default drawing still renders the item, and for a selected item a rounded highlight
            // is painted over it.
            e.DrawDefault = true;
            if (e.Item.Selected)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                GraphicsPath p = null;
                if (!string.IsNullOrEmpty(e.Item.Text))
                {
                    Rectangle rc = this.GetItemRect(e.ItemIndex);
                    // Items with text highlight their whole bounds, and items without text
                    // highlight only the icon area.
                    Rectangle rect = new Rectangle(rc.X + 2, rc.Y + 1, rc.Width - 4, rc.Height - 3);
                    p = RoundRect(rect, 5, 5, 5, 5);
                }
                else
                {
                    Rectangle rc = this.GetItemRect(e.ItemIndex, ItemBoundsPortion.Icon);
                    Rectangle rect = new Rectangle(rc.X + 2, rc.Y + 1, rc.Width - 4, rc.Height - 1);
                    p = RoundRect(rect, 5, 5, 5, 5);
                }
                // The fill is 125-alpha light blue so the thumbnail stays visible beneath it. The
                // outline is drawn before the fill.
                using (Brush b = new SolidBrush(Color.FromArgb(125, Color.LightBlue)))
                {
                    using (Pen pen = new Pen(Color.FromArgb(255, Color.SkyBlue), 1.2f))
                    {
                        e.Graphics.DrawPath(pen, p);
                    }
                    e.Graphics.FillPath(b, p);
                }
            }
        }

        /// <summary>
        /// The parameters r1 to r4 are the corner sizes for top-left, top-right, bottom-right and
        /// bottom-left. Each corner is a Bezier whose control points sit on the sharp corner, and
        /// the edges are straight lines between the corners.
        /// </summary>
        protected GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            float x = r.X;
            float y = r.Y;
            float w = r.Width;
            float h = r.Height;
            GraphicsPath GP = new GraphicsPath();
            GP.AddBezier(x, y + r1, x, y, x + r1, y, x + r1, y);
            GP.AddLine(x + r1, y, x + w - r2, y);
            GP.AddBezier(x + w - r2, y, x + w, y, x + w, y + r2, x + w, y + r2);
            GP.AddLine(x + w, y + r2, x + w, y + h - r3);
            GP.AddBezier(x + w, y + h - r3, x + w, y + h, x + w - r3, y + h, x + w - r3, y + h);
            GP.AddLine(x + w - r3, y + h, x + r4, y + h);
            GP.AddBezier(x + r4, y + h, x, y + h, x, y + h - r4, x, y + h - r4);
            GP.AddLine(x, y + h - r4, x, y + r1);
            return GP;
        }

        /// <summary>
        /// A borderless, half-transparent, non-activating tool window that displays the drag image
        /// and follows the cursor.
        /// </summary>
        protected class GhostImage : Form
        {
            private Image image;

            [DllImport("user32.dll")]
            public static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

            public static void ShowWithoutActivate(IWin32Window win)
            {
                // Show command 8 displays the window without activating it, so focus stays with
                // the list view during the drag.
                ImageListView.GhostImage.ShowWindow(win.Handle, 8);
            }

            public GhostImage(Image image, Form owner)
            {
                ClientSize = image.Size;
                ControlBox = false;
                FormBorderStyle = FormBorderStyle.None;
                SizeGripStyle = SizeGripStyle.Hide;
                StartPosition = FormStartPosition.Manual;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowIcon = false;
                ShowInTaskbar = false;
                FormBorderStyle = FormBorderStyle.None;
                SetStyle(ControlStyles.Selectable, false);
                Opacity = 0.5;
                BackColor = Color.FromArgb(255, 254, 254, 254);
                // Pixels in this near-white BackColor become fully transparent, so only the drawn
                // thumbnails show.
                TransparencyKey = BackColor;
                this.image = image;
                ShowWithoutActivate();
                this.Owner = owner;
            }

            /// <summary>
            /// 以非模态方式显示该窗体。
            /// </summary>
            public void ShowWithoutActivate()
            {
                ShowWithoutActivate(this);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawImage(image, 0, 0);
            }
            protected override void WndProc(ref Message m)
            {
                // Answers WM_NCHITTEST with HTTRANSPARENT, so mouse input passes through to the
                // window under the cursor and drop targets are still hit.
                if (m.Msg == 0x84)
                {
                    m.Result = (IntPtr)(-1);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (ShowDragImage)
            {
                // CreateGhostImage returns null for an empty list, so no image is shown then.
                ghostImage = CreateGhostImage(SelectedItems);
                if (ghostImage != null)
                {
                    ghostImage.Location = new Point(MousePosition.X, MousePosition.Y);
                }
            }
            base.OnItemDrag(e);
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            // While a drop is possible, the ghost replaces the drag cursor and is moved to the
            // mouse position. Over targets that accept nothing, it is hidden and the default
            // no-drop cursor returns.
            if (ShowDragImage && ghostImage != null)
            {
                if (e.Effect != DragDropEffects.None)
                {
                    e.UseDefaultCursors = false;
                    Cursor.Current = Cursors.Default;
                    ghostImage.Location = new Point(MousePosition.X, MousePosition.Y);
                    ghostImage.ShowWithoutActivate();
                }
                else
                {
                    e.UseDefaultCursors = true;
                    ghostImage.Hide();
                }
            }
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            base.OnQueryContinueDrag(qcdevent);
            // The ghost window is closed when the drag ends by a drop or a cancel.
            if (qcdevent.Action == DragAction.Drop || qcdevent.Action == DragAction.Cancel)
            {
                if (ghostImage != null)
                {
                    ghostImage.Close();
                }
            }
        }
        #endregion

        #region PublicStaticMethods
        public static Image CreateThumbnail(Image image, Size size)
        {
            //创建一个位图画布:大小包含图片和剪辑区域
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            //确定剪辑区域和剪辑后图片大小
            int x, y, width, height;
            // The larger of the two scale factors is used, so the image covers the whole thumbnail
            // and the overflow is cropped evenly from both sides. For a 200x100 image and a
            // 100x100 size, the ratio is 1.0, and the centred 100x100 source region starting at x
            // = 50 is drawn.
            float sourceRatio = (float)size.Width / image.Width;
            float targetRatio = (float)size.Height / image.Height;
            float ratio = sourceRatio > targetRatio ? sourceRatio : targetRatio;
            width = (int)(size.Width / ratio);
            height = (int)(size.Height / ratio);
            x = (image.Width - width) / 2;
            y = (image.Height - height) / 2;
            // The destination is one pixel smaller than the bitmap in each direction, while the
            // gray fill starts at (1, 1), so a gray edge remains on the right and bottom.
            Rectangle rect = new Rectangle(0, 0, size.Width - 1, size.Height - 1);
            //把图片画到画布上
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = InterpolationMode.High;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                Rectangle r = new Rectangle(1, 1, size.Width, size.Height);
                graphics.FillRectangle(Brushes.Gray, r);
                graphics.DrawImage(image, rect, x, y, width, height, GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        public static Image ScaleImage(Image image, Size size)
        {
            //创建一个位图画布:大小包含图片和剪辑区域
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            //把图片按画布大小画到指定大小，达到缩放的目的
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = InterpolationMode.High;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                // Stretches the whole image to the target size and ignores the aspect ratio.
                graphics.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }
            return bitmap;
        } 
        #endregion


    }

    /// <summary>
    /// Wraps one row of an ImageListView. It keeps its own ListViewItem, which the owner returns
    /// from OnRetrieveVirtualItem, and sets that item's Tag back to this wrapper.
    /// </summary>
    public class ImageListViewItem
    {
        private ImageListView owner;
        internal ImageListViewItem(ImageListView owner, int imageIndex)
        {
            this.owner = owner;
            mListViewItem = new ListViewItem();
            mListViewItem.ImageIndex = imageIndex;
            mListViewItem.Tag = this;
        }

        #region CustomProperties
        private string mImagePath;
        private object mTag;
        private ListViewItem mListViewItem;

        [Category("ImageListViewItem")]
        [Description("设置或获取项的图片。")]
        public Image Image
        {
            // Reads the image through the stored index, so placeholder items return slot 0.
            get { return owner.ImageList.Images[InternalItem.ImageIndex]; }
            set 
            {
                if (value == null)
                {
                    InternalItem.ImageIndex = 0;
                }
                else
                {
                    // Setting an image always appends a new slot and repoints the item to it. The
                    // previous slot stays in the ImageList.
                    if (owner.KeepScale)
                    {
                        Image srcImage = ImageListView.CreateThumbnail(value, owner.ImageSize);
                        owner.ImageList.Images.Add(srcImage);
                    }
                    else
                    {
                        owner.ImageList.Images.Add(value);
                    }
                    InternalItem.ImageIndex = owner.ImageList.Images.Count - 1; 
                } 
                RefreshOwner();
            }
        }

        [Category("ImageListViewItem")]
        [Description("设置或获取图片所在的路径。该属性仅用于辅助储存图片位置，设置这个值并不加载图片。")]
        public string ImagePath
        {
            get { return mImagePath; }
            set { mImagePath = value; }
        }

        [Category("ImageListViewItem")]
        [Description("Tag")]
        [TypeConverter(typeof(StringConverter))]
        public object Tag
        {
            get { return mTag; }
            set { mTag = value; }
        }
        #endregion

        #region ListViewItem
        [Browsable(false)]
        public int Index
        {
            // Linear search in the owner's list. It is -1 once the item has been removed.
            get { return owner.ImageItems.IndexOf(this); }
        }

        [Browsable(false)]
        public bool HasImage
        {
            get
            {
                // Slot 0 is the shared placeholder, so only a higher index counts as a real image.
                return InternalItem.ImageIndex > 0;
            }
        }

        public String Text
        {
            get { return InternalItem.Text; }
            set
            {
                if (InternalItem.Text != value)
                {
                    InternalItem.Text = value;
                    RefreshOwner();
                }
            }
        }

        [Browsable(false)]
        public ListViewItem ListViewItem
        {
            // Goes through the owner's virtual Items, which requires the item to still be in
            // ImageItems so that Index is valid.
            get { return owner.Items[Index]; }
        }

        internal ListViewItem InternalItem
        {
            get { return mListViewItem; }
        }
        #endregion ListViewItem

        private void RefreshOwner()
        {
            // Skips the repaint when there is no owner or it is disposed, and the owner's Refresh
            // itself waits while a loading batch is open.
            if (owner != null && !owner.IsDisposed)
            {
                owner.Refresh();
            }
        }
    }
}
