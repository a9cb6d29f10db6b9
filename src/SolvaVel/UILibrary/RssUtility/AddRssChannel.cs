using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using selmevio.ndWin32;
using selmevio.ndWin32.MyPCSuite;
using selmevio.iPhone;
using System.Text.RegularExpressions;

namespace SolvaVel.UILibrary.RssUtility
{
	public class AddRssChannel : GuiBaseForm
	{
		/// <summary>
		/// Collection passed in by the caller; the duplicate-title check reads it and the add or
		/// edit call receives it by ref.
		/// </summary>
		ChannelCollection channels;
		/// <summary>
		/// Channel being edited; it is set only in edit mode and stays null otherwise.
		/// </summary>
		Channel channel;
		/// <summary>
		/// Chooses between the add and the edit branch in InitControls and ndBtnOK_Click.
		/// </summary>
		bool IsEdit=false;

		private System.ComponentModel.IContainer components = null;
		private ndPictureButton ndBtnCancel;
		private ndPictureButton ndBtnOK;
		private System.Windows.Forms.TextBox txtRssLink;
		internal System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtChannelName;
		internal System.Windows.Forms.Label label2;

		public AddRssChannel(ChannelCollection channels)
		{
			this.channels=channels;
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();
            this.AddToControl(ndBtnCancel);
            this.AddToControl(ndBtnOK);
		}

        /// <summary>
        /// Pre-fills both boxes with the given values; the dialog is still in add mode.
        /// </summary>
        public AddRssChannel(ChannelCollection channels, string channelName, string link)
        {
            this.channels = channels;
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
            this.txtChannelName.Text = channelName;
            this.txtRssLink.Text = link;
            this.AddToControl(ndBtnCancel);
            this.AddToControl(ndBtnOK);
        }

		/// <summary>
		/// The only constructor that turns on edit mode; the boxes are filled later, in
		/// InitControls, from the channel.
		/// </summary>
		public AddRssChannel(iPhoneInterface myphone,ChannelCollection channels,
			Channel channel)
		{
			this.channels=channels;
			this.channel=channel;
			this.IsEdit=true;
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();
            this.AddToControl(ndBtnCancel);
            this.AddToControl(ndBtnOK);
		}

		protected override void SetInterface()
		{
			base.SetInterface ();
			this.Text=MyResource.GetString("RssNews.Button.AddChannel");
			label2.Text=MyResource.GetString("AddRssChannel.Label.RssName");
			label1.Text=MyResource.GetString("AddRssChannel.Label.RssAddress");
			ndBtnOK.LabelText=MyResource.GetString("Common.Button.OK");
			ndBtnCancel.LabelText=MyResource.GetString("ExchName.Button.Cancel");
		}

        /// <summary>
        /// The region is rebuilt at the end because ndGuiBackground has only just been assigned and
        /// the window shape is cut from it.
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            ndGuiBackground = MyResourceDLL.GetImage("background_white_small");
            ndBtnOK.MouseDownImage = MyResourceDLL.GetImage("button_d");
            ndBtnOK.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            ndBtnOK.MouseLeaveImage = MyResourceDLL.GetImage("button");
            ndBtnCancel.MouseDownImage = MyResourceDLL.GetImage("button_d");
            ndBtnCancel.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            ndBtnCancel.MouseLeaveImage = MyResourceDLL.GetImage("button");
            btn_minimize.MouseDownImage = MyResourceDLL.GetImage("minimize_d");
            btn_minimize.MouseHoverImage = MyResourceDLL.GetImage("minimize_h");
            btn_minimize.MouseLeaveImage = MyResourceDLL.GetImage("minimize");
            btn_maximize.MouseDownImage = MyResourceDLL.GetImage("maximize_d");
            btn_maximize.MouseHoverImage = MyResourceDLL.GetImage("maximize_h");
            btn_maximize.MouseLeaveImage = MyResourceDLL.GetImage("maximize");
            btn_close.MouseDownImage = MyResourceDLL.GetImage("close_d");
            btn_close.MouseHoverImage = MyResourceDLL.GetImage("close_h");
            btn_close.MouseLeaveImage = MyResourceDLL.GetImage("close");
            AddRssChannel_Resize(this, new EventArgs());
        }

		protected override void InitControls()
		{
			base.InitControls ();
			if(IsEdit)
			{
				txtChannelName.Text=channel.Title;
				txtRssLink.Text=channel.Link;
			}
		}

		private void ndBtnOK_Click(object sender, System.EventArgs e)
		{
			// The trimmed values are the ones checked and saved, so a name made only of spaces
			// counts as empty.
			string name=txtChannelName.Text.Trim();
			string link=txtRssLink.Text.Trim();
			if(name==string.Empty)
			{
				MessageBox.Show(MyResource.GetString("AddRssChannel.Message.NoEmptyName"),
					MyResource.GetString("Message.Title.Info"),
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			Regex ex=new Regex("^[a-zA-z]+://.*$",
				RegexOptions.IgnoreCase);
			if(!ex.IsMatch(link))
			{
				MessageBox.Show(MyResource.GetString("AddRssChannel.Message.NotRssAddress"),
					MyResource.GetString("Message.Title.Info"),
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			BookedChannelManage manage=new BookedChannelManage();
			if(!IsEdit)
			{
				// 不能添加重复的频道
				for(int i=0;i<channels.Count;i++)
				{
					// Titles are compared with a case-sensitive string equality, so "News" and
					// "news" both pass the check.
					if(name==channels[i].Title)
					{
						MessageBox.Show(MyResource.GetString("AddRssChannel.Message.RssExist"),
							MyResource.GetString("Message.Title.Info"),
							MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
				}
				manage.AddChannel(ref channels,name,link);
			}
			else
			{
				// 不能添加重复的频道
				for(int i=0;i<channels.Count;i++)
				{
					// A matching title is allowed when it is the edited channel's own title, so
					// saving an edit without renaming "News" succeeds.
					if(name==channels[i].Title 
						&& name!=channel.Title)
					{
						MessageBox.Show(MyResource.GetString("AddRssChannel.Message.RssExist"),
							MyResource.GetString("Message.Title.Info"),
							MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
				}
				manage.EditChannel(ref channels,ref channel,name,link);
			}
			// Setting DialogResult before Close tells a ShowDialog caller that the collection was
			// changed.
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		private void ndBtnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Both text boxes use this handler, so pressing Enter in either one runs the same
		/// validation as clicking OK.
		/// </summary>
		private void txtChannelName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				ndBtnOK_Click(null,null);
			}
		}

		private void AddRssChannel_Resize(object sender, System.EventArgs e)
		{
            // Gives the form a shape cut from the background image, and it runs again on every
            // resize.
            BitmapRegion.CreateControlRegion(this, ndGuiBackground);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRssChannel));
            this.ndBtnCancel = new selmevio.ndWin32.ndPictureButton(this.components);
            this.ndBtnOK = new selmevio.ndWin32.ndPictureButton(this.components);
            this.txtRssLink = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtChannelName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnOK)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(292, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(271, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(250, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(21, 21);
            // 
            // ndBtnCancel
            // 
            this.ndBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.ndBtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ndBtnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndBtnCancel.Image = null;
            this.ndBtnCancel.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndBtnCancel.LabelText = "#取 消";
            this.ndBtnCancel.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndBtnCancel.LabelTextColor = System.Drawing.Color.White;
            this.ndBtnCancel.Location = new System.Drawing.Point(233, 142);
            this.ndBtnCancel.MouseDownImage = null;
            this.ndBtnCancel.MouseHoverImage = null;
            this.ndBtnCancel.MouseLeaveImage = null;
            this.ndBtnCancel.Name = "ndBtnCancel";
            this.ndBtnCancel.ndAutoSize = false;
            this.ndBtnCancel.ndGuiPositionData = "20,9,20,9";
            this.ndBtnCancel.Size = new System.Drawing.Size(73, 26);
            this.ndBtnCancel.TabIndex = 54;
            this.ndBtnCancel.TabStop = false;
            this.ndBtnCancel.Click += new System.EventHandler(this.ndBtnCancel_Click);
            // 
            // ndBtnOK
            // 
            this.ndBtnOK.BackColor = System.Drawing.Color.Transparent;
            this.ndBtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ndBtnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndBtnOK.Image = null;
            this.ndBtnOK.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndBtnOK.LabelText = "#确 定";
            this.ndBtnOK.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndBtnOK.LabelTextColor = System.Drawing.Color.White;
            this.ndBtnOK.Location = new System.Drawing.Point(150, 142);
            this.ndBtnOK.MouseDownImage = null;
            this.ndBtnOK.MouseHoverImage = null;
            this.ndBtnOK.MouseLeaveImage = null;
            this.ndBtnOK.Name = "ndBtnOK";
            this.ndBtnOK.ndAutoSize = false;
            this.ndBtnOK.ndGuiPositionData = "20,9,20,9";
            this.ndBtnOK.Size = new System.Drawing.Size(73, 26);
            this.ndBtnOK.TabIndex = 53;
            this.ndBtnOK.TabStop = false;
            this.ndBtnOK.Click += new System.EventHandler(this.ndBtnOK_Click);
            // 
            // txtRssLink
            // 
            this.txtRssLink.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtRssLink.Location = new System.Drawing.Point(130, 102);
            this.txtRssLink.Name = "txtRssLink";
            this.txtRssLink.Size = new System.Drawing.Size(166, 21);
            this.txtRssLink.TabIndex = 92;
            this.txtRssLink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChannelName_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(26, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 91;
            this.label1.Text = "#Rss地址";
            // 
            // txtChannelName
            // 
            this.txtChannelName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtChannelName.Location = new System.Drawing.Point(130, 62);
            this.txtChannelName.Name = "txtChannelName";
            this.txtChannelName.Size = new System.Drawing.Size(166, 21);
            this.txtChannelName.TabIndex = 90;
            this.txtChannelName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChannelName_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(26, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 89;
            this.label2.Text = "#频道名称";
            // 
            // AddRssChannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(323, 184);
            this.Controls.Add(this.txtRssLink);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtChannelName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ndBtnCancel);
            this.Controls.Add(this.ndBtnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRssChannel";
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "#新增频道";
            this.Resize += new System.EventHandler(this.AddRssChannel_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.ndBtnOK, 0);
            this.Controls.SetChildIndex(this.ndBtnCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtChannelName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtRssLink, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
