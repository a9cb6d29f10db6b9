/*
 * Shows a fixed-size skinned dialog that tells the user which phone sync software the PC needs and
 * offers download links for it. The constructor stores two flags, and InitializeComponent builds
 * the controls. SetInterface fills in the localized text and picks the download target from the OS
 * major version and bitness. SetSkinInterface picks the images from the Windows Mobile flag, then
 * rebuilds the window region from the background image.
 */
using System;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using System.Diagnostics;
using WindowsComputer;
using System.Drawing;

namespace SolvaVel.UILibrary.UIForm
{
    public class UServerForm : GuiBaseForm
    {
        /// <summary>
        /// When true, SetSkinInterface shows the Mobile_WM and EnabledT images and SetInterface
        /// leaves lbl_Info empty; when false, the disabled images and the red info text appear.
        /// </summary>
        bool bWMServer;
        bool bS60Server;

        /// <summary>
        /// Owns btnFinish, which is constructed with this container, so Dispose releases it through
        /// components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label labelPC;
        private LinkLabel linkLabelWM;
        private LinkLabel linkLabelS60;
        internal ndPictureButton btnFinish;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.PictureBox pictureBoxWM;
        private System.Windows.Forms.PictureBox pictureBoxS60;
        private System.Windows.Forms.Label lbl_WM;
        private System.Windows.Forms.Label lbl_Symbian;
        private System.Windows.Forms.PictureBox pic_WM;
        private System.Windows.Forms.PictureBox pic_Symbian;
        private System.Windows.Forms.Label lbl_Info;

        public UServerForm(bool bWM, bool bS60)
        {
            // The flags are stored before InitializeComponent so they are already set by the time
            // the interface and skin overrides read them.
            this.bWMServer = bWM;
            this.bS60Server = bS60;

            InitializeComponent();

            AddToControl(btnFinish);
        }

        protected override void SetInterface()
        {
            base.SetInterface();

            //Microsoft ActiveSync
            string szActiveSync = "http://downloads.example/Launch/Download.aspx?os=0&b=0&lan=0&sn=1";

            //Windows Mobile Device Center
            string szDeviceCenter = "http://downloads.example/Launch/Download.aspx?os=1&b=0&lan=0&sn=2";
            string szDeviceCenter64 = "http://downloads.example/Launch/Download.aspx?os=1&b=1&lan=0&sn=2";

            string szSybian = "http://www.nokia.com.cn/A4582057";

            this.Text = MyResource.GetString("ServerUpdate.Text");
            label.Text = MyResource.GetString("ServerUpdate.label");
            labelPC.Text = MyResource.GetString("ServerUpdate.labelPC");
            lbl_WM.Text = MyResource.GetString("ServerUpdate.CheckBoxWM");
            lbl_Symbian.Text = MyResource.GetString("ServerUpdate.CheckBoxS60");

            // Major version 6 selects the Device Center links; any other major version, lower or
            // higher, falls through to ActiveSync.
            if (Environment.OSVersion.Version.Major == 6)
            {
                linkLabelWM.Text = MyResource.GetString("UAgent.LinkLabel.Text");
                // Tag holds the URL that linkLabelWM_LinkClicked opens, so this method must run
                // before that link can be clicked.
                if (ComputerInformation.IsWin64) linkLabelWM.Tag = szDeviceCenter64;
                else linkLabelWM.Tag = szDeviceCenter;
            }
            else
            {
                linkLabelWM.Text = MyResource.GetString("ServerUpdate.linkLabelWM");
                linkLabelWM.Tag = szActiveSync;
            }
            btnFinish.LabelText = MyResource.GetString("Common.Button.Finish");

            // This link is hidden in the designer, and its click handler opens a resource URL
            // rather than this text.
            linkLabelS60.Text = szSybian;

            String str_WM = string.Empty;
            String str_SM = string.Empty;
            String strInfo = string.Empty;

            strInfo = MyResource.GetString("UAgent.Var.Info");

            // Example: if the format string has {0} and {1}, they become the lbl_WM text and the
            // bracketed sync-program name chosen by the same version test.
            if (!bWMServer)
            {
                str_WM = lbl_WM.Text;                

                if (Environment.OSVersion.Version.Major == 6)
                    str_SM = "<Microsoft Windows Mobile 设备中心>";                
                else str_SM = "<Microsoft ActiveSync>";
            }            

            if (bWMServer)
            {
                lbl_Info.Text = "";
            }
            else
                lbl_Info.Text = "    " + String.Format(strInfo, str_WM, str_SM);
        }

        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();

            if (this.bWMServer)
            {
                this.pictureBoxWM.Image = MyResourceDLL.GetImage("Mobile_WM");
                pic_WM.Image = MyResourceDLL.GetImage("EnabledT");
            }
            else
            {
                this.pictureBoxWM.Image = MyResourceDLL.GetImage("dopadoff");
                pic_WM.Image = MyResourceDLL.GetImage("EnabledF");
            }            

            base.ndGuiBackground = MyResourceDLL.GetImage("background_white_small");
            btnFinish.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnFinish.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnFinish.MouseLeaveImage = MyResourceDLL.GetImage("button");
            // Calls the resize handler directly so the region matches the newly assigned
            // background without waiting for a resize.
            this.UServerForm_Resize(this, new System.EventArgs());
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabelWM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An unset Tag converts to an empty string, so it is not passed on as null.
            Process.Start(Convert.ToString(linkLabelWM.Tag));
        }

        private void linkLabelS60_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Resource.GetInstance().GetString("ServerUpdate.Url.S60"));
        }

        // 指定Form的显示区域
        private void UServerForm_Resize(object sender, EventArgs e)
        {
            // Clips the form to the shape derived from the current background image; the handler
            // runs on every resize.
            BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();                             
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, so the last control moved ends up
        /// first in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UServerForm));
            this.labelPC = new System.Windows.Forms.Label();
            this.linkLabelWM = new System.Windows.Forms.LinkLabel();
            this.linkLabelS60 = new System.Windows.Forms.LinkLabel();
            this.btnFinish = new selmevio.ndWin32.ndPictureButton(this.components);
            this.label = new System.Windows.Forms.Label();
            this.pictureBoxWM = new System.Windows.Forms.PictureBox();
            this.pictureBoxS60 = new System.Windows.Forms.PictureBox();
            this.lbl_WM = new System.Windows.Forms.Label();
            this.lbl_Symbian = new System.Windows.Forms.Label();
            this.pic_WM = new System.Windows.Forms.PictureBox();
            this.pic_Symbian = new System.Windows.Forms.PictureBox();
            this.lbl_Info = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_WM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Symbian)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(443, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(414, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(383, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);            
            // 
            // labelPC
            // 
            this.labelPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPC.BackColor = System.Drawing.Color.Transparent;
            this.labelPC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPC.Location = new System.Drawing.Point(20, 84);
            this.labelPC.Name = "labelPC";
            this.labelPC.Size = new System.Drawing.Size(460, 19);
            this.labelPC.TabIndex = 39;
            this.labelPC.Text = "PC";
            this.labelPC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelWM
            // 
            this.linkLabelWM.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelWM.Location = new System.Drawing.Point(147, 139);
            this.linkLabelWM.Name = "linkLabelWM";
            this.linkLabelWM.Size = new System.Drawing.Size(180, 21);
            this.linkLabelWM.TabIndex = 3;
            this.linkLabelWM.TabStop = true;
            this.linkLabelWM.Text = "DownLoad Microsoft ActiveSync";
            this.linkLabelWM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelWM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWM_LinkClicked);
            // 
            // linkLabelS60
            // 
            this.linkLabelS60.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelS60.Location = new System.Drawing.Point(311, 141);
            this.linkLabelS60.Name = "linkLabelS60";
            this.linkLabelS60.Size = new System.Drawing.Size(180, 21);
            this.linkLabelS60.TabIndex = 7;
            this.linkLabelS60.TabStop = true;
            this.linkLabelS60.Text = "DownLoad Nokia PC Suite";
            this.linkLabelS60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelS60.Visible = false;
            this.linkLabelS60.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelS60_LinkClicked);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BackColor = System.Drawing.Color.Transparent;
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFinish.Image = null;
            this.btnFinish.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFinish.LabelText = "Finish";
            this.btnFinish.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFinish.LabelTextColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(407, 481);
            this.btnFinish.MouseDownImage = null;
            this.btnFinish.MouseHoverImage = null;
            this.btnFinish.MouseLeaveImage = null;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.ndAutoSize = false;
            this.btnFinish.ndGuiPositionData = "20,9,20,9";
            this.btnFinish.Size = new System.Drawing.Size(73, 26);
            this.btnFinish.TabIndex = 93;
            this.btnFinish.TabStop = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label.Location = new System.Drawing.Point(20, 61);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(281, 12);
            this.label.TabIndex = 39;
            this.label.Text = "#使用Panda PC Suite需要安装手机对应的同步软件!";
            // 
            // pictureBoxWM
            // 
            this.pictureBoxWM.BackColor = System.Drawing.Color.White;
            this.pictureBoxWM.Location = new System.Drawing.Point(187, 165);
            this.pictureBoxWM.Name = "pictureBoxWM";
            this.pictureBoxWM.Size = new System.Drawing.Size(108, 257);
            this.pictureBoxWM.TabIndex = 94;
            this.pictureBoxWM.TabStop = false;
            // 
            // pictureBoxS60
            // 
            this.pictureBoxS60.BackColor = System.Drawing.Color.White;
            this.pictureBoxS60.Location = new System.Drawing.Point(351, 167);
            this.pictureBoxS60.Name = "pictureBoxS60";
            this.pictureBoxS60.Size = new System.Drawing.Size(111, 257);
            this.pictureBoxS60.TabIndex = 94;
            this.pictureBoxS60.TabStop = false;
            this.pictureBoxS60.Visible = false;
            // 
            // lbl_WM
            // 
            this.lbl_WM.AutoSize = true;
            this.lbl_WM.BackColor = System.Drawing.Color.Transparent;
            this.lbl_WM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_WM.Location = new System.Drawing.Point(184, 116);
            this.lbl_WM.Name = "lbl_WM";
            this.lbl_WM.Size = new System.Drawing.Size(134, 16);
            this.lbl_WM.TabIndex = 95;
            this.lbl_WM.Text = "Windows Mobile";            
            // 
            // lbl_Symbian
            // 
            this.lbl_Symbian.AutoSize = true;
            this.lbl_Symbian.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Symbian.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Symbian.Location = new System.Drawing.Point(348, 118);
            this.lbl_Symbian.Name = "lbl_Symbian";
            this.lbl_Symbian.Size = new System.Drawing.Size(71, 16);
            this.lbl_Symbian.TabIndex = 95;
            this.lbl_Symbian.Text = "Symbian";
            this.lbl_Symbian.Visible = false;
            // 
            // pic_WM
            // 
            this.pic_WM.BackColor = System.Drawing.Color.Transparent;
            this.pic_WM.Location = new System.Drawing.Point(149, 165);
            this.pic_WM.Name = "pic_WM";
            this.pic_WM.Size = new System.Drawing.Size(32, 32);
            this.pic_WM.TabIndex = 96;
            this.pic_WM.TabStop = false;
            // 
            // pic_Symbian
            // 
            this.pic_Symbian.BackColor = System.Drawing.Color.Transparent;
            this.pic_Symbian.Location = new System.Drawing.Point(313, 167);
            this.pic_Symbian.Name = "pic_Symbian";
            this.pic_Symbian.Size = new System.Drawing.Size(32, 32);
            this.pic_Symbian.TabIndex = 96;
            this.pic_Symbian.TabStop = false;
            this.pic_Symbian.Visible = false;
            // 
            // lbl_Info
            // 
            this.lbl_Info.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Info.ForeColor = System.Drawing.Color.Red;
            this.lbl_Info.Location = new System.Drawing.Point(33, 425);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(408, 42);
            this.lbl_Info.TabIndex = 97;
            this.lbl_Info.UseMnemonic = false;
            // 
            // UServerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 519);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.pic_Symbian);
            this.Controls.Add(this.pic_WM);
            this.Controls.Add(this.lbl_Symbian);
            this.Controls.Add(this.lbl_WM);
            this.Controls.Add(this.pictureBoxS60);
            this.Controls.Add(this.pictureBoxWM);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.label);
            this.Controls.Add(this.labelPC);
            this.Controls.Add(this.linkLabelS60);
            this.Controls.Add(this.linkLabelWM);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UServerForm";
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UServerForm";
            this.Resize += new System.EventHandler(this.UServerForm_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.linkLabelWM, 0);
            this.Controls.SetChildIndex(this.linkLabelS60, 0);
            this.Controls.SetChildIndex(this.labelPC, 0);
            this.Controls.SetChildIndex(this.label, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.pictureBoxWM, 0);
            this.Controls.SetChildIndex(this.pictureBoxS60, 0);
            this.Controls.SetChildIndex(this.lbl_WM, 0);
            this.Controls.SetChildIndex(this.lbl_Symbian, 0);
            this.Controls.SetChildIndex(this.pic_WM, 0);
            this.Controls.SetChildIndex(this.pic_Symbian, 0);
            this.Controls.SetChildIndex(this.lbl_Info, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_WM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Symbian)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
