/*
 * A user control that pairs a picture box with a check box. Its image, size mode, border style and
 * checked state read and write straight through to those child controls. It also keeps a
 * border-line flag, a hover color and a selection color of its own. Setting the border flag or
 * resizing the control repaints it, and the hover color becomes the control's background when the
 * pointer enters the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class ndPictureItem : UserControl
	{
		private bool m_isOnFocus = false;//当前按钮是否被选中
		private bool m_showBorderLine = false;//当前控件是否绘制边框
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkImage;
		private System.Windows.Forms.PictureBox picImage;

		public ndPictureItem()
		{
			InitializeComponent();
		}
		public delegate void CheckedChangedEventHandler(object sender);
        public event CheckedChangedEventHandler CheckedChanged;

		public delegate void PictureClickEventHandler(object sender);
        public event PictureClickEventHandler PictureClick;

		public BorderStyle PicBorderStyle
		{
			get
			{
				return picImage.BorderStyle;
			}
			set
			{
				picImage.BorderStyle = value;
			}
		}

		public bool BorderLine
		{
			get
			{
				return m_showBorderLine;
			}
			set
			{
				m_showBorderLine = value;
				// Invalidate queues a repaint so a changed border setting shows without waiting
				// for another paint.
				this.Invalidate();
			}
		}

		public PictureBoxSizeMode SizeMode
		{
			get
			{
				return picImage.SizeMode;
			}
			set
			{
				picImage.SizeMode = value;
			}
		}

        /// <summary>
        /// Read by picImage_MouseEnter, which applies it to the whole control's background rather
        /// than to the picture box.
        /// </summary>
        private Color mouserEnterColor = Color.Orange;

		public Color MouseEnterColor
		{
			get
			{
				return mouserEnterColor;
			}
			set
			{
				mouserEnterColor = value;
			}
		}

        /// <summary>
        /// Defaults to RGB (71, 86, 122).
        /// </summary>
        private Color selectColor = Color.FromArgb(71, 86, 122);

		public Color SelectedColor
		{
			get
			{
				return selectColor;
			}
			set
			{
				selectColor = value;
			}
		}

		//control information
		public bool IsOnFocus
		{
			get
			{
				return m_isOnFocus;
			}
		}

        public bool Checked
        {
            get
            {
                return chkImage.Checked;
            }

            set
            {
                chkImage.Checked = value;
            }
        }

        /// <summary>
        /// Read-only counterpart of Image. Both return the picture box's current image.
        /// </summary>
        public Image PictureImage
        {
            get
            {
                return this.picImage.Image;
            }
        }

		public Image Image
		{
			get
			{
				return picImage.Image;
			}
			set
			{
				picImage.Image = value;
			}
		}

		/// <summary>
		/// Invalidates the whole surface so the control is redrawn at its new size.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            // Sets the user control's BackColor, not the picture box's.
            this.BackColor = mouserEnterColor;
        }
    }
}
