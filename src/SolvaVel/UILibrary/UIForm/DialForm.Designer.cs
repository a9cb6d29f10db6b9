namespace SolvaVel.UILibrary.UIForm
{
    partial class DialForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialForm));
            this.dialInfoPanel = new System.Windows.Forms.Panel();
            this.panelFrame = new System.Windows.Forms.Panel();
            this.picBoxPhoto = new System.Windows.Forms.PictureBox();
            this.panelSMS = new System.Windows.Forms.Panel();
            this.btnSendSMS = new selmevio.ndWin32.ndPictureButton(this.components);
            this.textBoxSMS = new System.Windows.Forms.TextBox();
            this.labelContactInfo = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.btnMute = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnHangUp = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnDial = new selmevio.ndWin32.ndPictureButton(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dialupPanel = new SolvaVel.UILibrary.CustomControl.DialPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            this.dialInfoPanel.SuspendLayout();
            this.panelFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhoto)).BeginInit();
            this.panelSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHangUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDial)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(305, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(284, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(263, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(21, 21);
            // 
            // dialInfoPanel
            // 
            this.dialInfoPanel.BackColor = System.Drawing.Color.White;
            this.dialInfoPanel.Controls.Add(this.panelFrame);
            this.dialInfoPanel.Controls.Add(this.panelSMS);
            this.dialInfoPanel.Controls.Add(this.labelContactInfo);
            this.dialInfoPanel.Controls.Add(this.labelNumber);
            this.dialInfoPanel.Controls.Add(this.btnMute);
            this.dialInfoPanel.Controls.Add(this.btnHangUp);
            this.dialInfoPanel.Controls.Add(this.btnDial);
            this.dialInfoPanel.Controls.Add(this.labelTitle);
            this.dialInfoPanel.Location = new System.Drawing.Point(17, 59);
            this.dialInfoPanel.Name = "dialInfoPanel";
            this.dialInfoPanel.Size = new System.Drawing.Size(300, 280);
            this.dialInfoPanel.TabIndex = 39;
            // 
            // panelFrame
            // 
            this.panelFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelFrame.Controls.Add(this.picBoxPhoto);
            this.panelFrame.Location = new System.Drawing.Point(4, 3);
            this.panelFrame.Name = "panelFrame";
            this.panelFrame.Size = new System.Drawing.Size(78, 102);
            this.panelFrame.TabIndex = 98;
            // 
            // picBoxPhoto
            // 
            this.picBoxPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBoxPhoto.Location = new System.Drawing.Point(3, 3);
            this.picBoxPhoto.Name = "picBoxPhoto";
            this.picBoxPhoto.Size = new System.Drawing.Size(72, 96);
            this.picBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxPhoto.TabIndex = 0;
            this.picBoxPhoto.TabStop = false;
            // 
            // panelSMS
            // 
            this.panelSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelSMS.Controls.Add(this.btnSendSMS);
            this.panelSMS.Controls.Add(this.textBoxSMS);
            this.panelSMS.Location = new System.Drawing.Point(6, 221);
            this.panelSMS.Name = "panelSMS";
            this.panelSMS.Size = new System.Drawing.Size(288, 55);
            this.panelSMS.TabIndex = 97;
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendSMS.BackColor = System.Drawing.Color.White;
            this.btnSendSMS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendSMS.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSendSMS.Image = null;
            this.btnSendSMS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSendSMS.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnSendSMS.LabelText = "";
            this.btnSendSMS.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSendSMS.LabelTextColor = System.Drawing.Color.Black;
            this.btnSendSMS.Location = new System.Drawing.Point(232, 0);
            this.btnSendSMS.MouseDownImage = null;
            this.btnSendSMS.MouseHoverImage = null;
            this.btnSendSMS.MouseLeaveImage = null;
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.ndAutoSize = false;
            this.btnSendSMS.ndGuiPositionData = "20,9,20,9";
            this.btnSendSMS.Size = new System.Drawing.Size(56, 55);
            this.btnSendSMS.TabIndex = 119;
            this.btnSendSMS.TabStop = false;
            this.toolTip.SetToolTip(this.btnSendSMS, "发送拒接短信");
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // textBoxSMS
            // 
            this.textBoxSMS.BackColor = System.Drawing.Color.White;
            this.textBoxSMS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSMS.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.textBoxSMS.Location = new System.Drawing.Point(10, 10);
            this.textBoxSMS.MaxLength = 70;
            this.textBoxSMS.Multiline = true;
            this.textBoxSMS.Name = "textBoxSMS";
            this.textBoxSMS.Size = new System.Drawing.Size(210, 36);
            this.textBoxSMS.TabIndex = 0;
            this.toolTip.SetToolTip(this.textBoxSMS, "拒接短信内容");
            // 
            // labelContactInfo
            // 
            this.labelContactInfo.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labelContactInfo.Location = new System.Drawing.Point(8, 108);
            this.labelContactInfo.Name = "labelContactInfo";
            this.labelContactInfo.Size = new System.Drawing.Size(284, 62);
            this.labelContactInfo.TabIndex = 96;
            this.labelContactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumber
            // 
            this.labelNumber.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber.ForeColor = System.Drawing.Color.Black;
            this.labelNumber.Location = new System.Drawing.Point(88, 23);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(204, 76);
            this.labelNumber.TabIndex = 94;
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMute
            // 
            this.btnMute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMute.Font = new System.Drawing.Font("宋体", 9F);
            this.btnMute.Image = null;
            this.btnMute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMute.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnMute.LabelText = "";
            this.btnMute.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMute.LabelTextColor = System.Drawing.Color.White;
            this.btnMute.Location = new System.Drawing.Point(110, 175);
            this.btnMute.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnMute.MouseDownImage = null;
            this.btnMute.MouseHoverImage = null;
            this.btnMute.MouseLeaveImage = null;
            this.btnMute.Name = "btnMute";
            this.btnMute.ndAutoSize = false;
            this.btnMute.ndGuiPositionData = "0,0,0,0";
            this.btnMute.Size = new System.Drawing.Size(80, 40);
            this.btnMute.TabIndex = 92;
            this.btnMute.TabStop = false;
            this.btnMute.Tag = "call";
            this.toolTip.SetToolTip(this.btnMute, "铃声静音");
            this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
            // 
            // btnHangUp
            // 
            this.btnHangUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHangUp.BackColor = System.Drawing.Color.Transparent;
            this.btnHangUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHangUp.Font = new System.Drawing.Font("宋体", 9F);
            this.btnHangUp.Image = null;
            this.btnHangUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHangUp.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnHangUp.LabelText = "";
            this.btnHangUp.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHangUp.LabelTextColor = System.Drawing.Color.White;
            this.btnHangUp.Location = new System.Drawing.Point(196, 175);
            this.btnHangUp.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnHangUp.MouseDownImage = null;
            this.btnHangUp.MouseHoverImage = null;
            this.btnHangUp.MouseLeaveImage = null;
            this.btnHangUp.Name = "btnHangUp";
            this.btnHangUp.ndAutoSize = false;
            this.btnHangUp.ndGuiPositionData = "0,0,0,0";
            this.btnHangUp.Size = new System.Drawing.Size(98, 40);
            this.btnHangUp.TabIndex = 92;
            this.btnHangUp.TabStop = false;
            this.btnHangUp.Tag = "call";
            this.toolTip.SetToolTip(this.btnHangUp, "挂断");
            this.btnHangUp.Click += new System.EventHandler(this.btnHandUp_Click);
            // 
            // btnDial
            // 
            this.btnDial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDial.BackColor = System.Drawing.Color.Transparent;
            this.btnDial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDial.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDial.Image = null;
            this.btnDial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDial.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnDial.LabelText = "";
            this.btnDial.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDial.LabelTextColor = System.Drawing.Color.White;
            this.btnDial.Location = new System.Drawing.Point(6, 175);
            this.btnDial.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnDial.MouseDownImage = null;
            this.btnDial.MouseHoverImage = null;
            this.btnDial.MouseLeaveImage = null;
            this.btnDial.Name = "btnDial";
            this.btnDial.ndAutoSize = false;
            this.btnDial.ndGuiPositionData = "0,0,0,0";
            this.btnDial.Size = new System.Drawing.Size(98, 40);
            this.btnDial.TabIndex = 92;
            this.btnDial.TabStop = false;
            this.btnDial.Tag = "call";
            this.toolTip.SetToolTip(this.btnDial, "接听");
            this.btnDial.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(120, 55, 0);
            this.labelTitle.Location = new System.Drawing.Point(86, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(211, 20);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dialupPanel
            // 
            this.dialupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dialupPanel.BackColor = System.Drawing.Color.Transparent;
            this.dialupPanel.Location = new System.Drawing.Point(9, 50);
            this.dialupPanel.Name = "dialupPanel";
            this.dialupPanel.Size = new System.Drawing.Size(318, 297);
            this.dialupPanel.TabIndex = 0;
            this.dialupPanel.ThisHandle = 0;
            // 
            // DialForm
            // 
            this.AutoCloseWhenDisconnect = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(336, 391);
            this.Controls.Add(this.dialInfoPanel);
            this.Controls.Add(this.dialupPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialForm";
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dial";
            this.Load += new System.EventHandler(this.DialForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Dial_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Dial_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialForm_FormClosing);
            this.Resize += new System.EventHandler(this.DialForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dial_KeyDown);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.dialupPanel, 0);
            this.Controls.SetChildIndex(this.dialInfoPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            this.dialInfoPanel.ResumeLayout(false);
            this.panelFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhoto)).EndInit();
            this.panelSMS.ResumeLayout(false);
            this.panelSMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHangUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel dialInfoPanel;
        private System.Windows.Forms.PictureBox picBoxPhoto;
        private System.Windows.Forms.Label labelTitle;
        private selmevio.ndWin32.ndPictureButton btnHangUp;
        private selmevio.ndWin32.ndPictureButton btnDial;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Label labelContactInfo;
        public SolvaVel.UILibrary.CustomControl.DialPanel dialupPanel;
        private System.Windows.Forms.Panel panelSMS;
        private System.Windows.Forms.TextBox textBoxSMS;
        private selmevio.ndWin32.ndPictureButton btnSendSMS;
        private selmevio.ndWin32.ndPictureButton btnMute;
        private System.Windows.Forms.Panel panelFrame;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
