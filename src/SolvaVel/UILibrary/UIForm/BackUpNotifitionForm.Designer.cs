namespace SolvaVel.UILibrary.UIForm
{
    partial class BackUpNotifitionForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblNotifition;
        private selmevio.ndWin32.ndPictureButton btnBackup;
        private selmevio.ndWin32.ndPictureButton btnCancel;
        private System.Windows.Forms.CheckBox chkNotify;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackUpNotifitionForm));
            this.lblNotifition = new System.Windows.Forms.Label();
            this.btnBackup = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnCancel = new selmevio.ndWin32.ndPictureButton(this.components);
            this.chkNotify = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(345, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(316, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(285, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // lblNotifition
            // 
            this.lblNotifition.BackColor = System.Drawing.Color.Transparent;
            this.lblNotifition.Location = new System.Drawing.Point(39, 77);
            this.lblNotifition.Name = "lblNotifition";
            this.lblNotifition.Size = new System.Drawing.Size(306, 34);
            this.lblNotifition.TabIndex = 39;
            this.lblNotifition.Text = "#您已经超过7天没有进行数据备份了,是否进行备份？";
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = System.Drawing.Color.Transparent;
            this.btnBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBackup.Image = null;
            this.btnBackup.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBackup.LabelText = "#备份";
            this.btnBackup.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBackup.LabelTextColor = System.Drawing.Color.White;
            this.btnBackup.Location = new System.Drawing.Point(226, 117);
            this.btnBackup.MouseDownImage = null;
            this.btnBackup.MouseHoverImage = null;
            this.btnBackup.MouseLeaveImage = null;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.ndAutoSize = true;
            this.btnBackup.ndGuiPositionData = "0,0,0,0";
            this.btnBackup.Size = new System.Drawing.Size(70, 25);
            this.btnBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnBackup.TabIndex = 40;
            this.btnBackup.TabStop = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Image = null;
            this.btnCancel.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.LabelText = "#取消";
            this.btnCancel.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.LabelTextColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(302, 117);
            this.btnCancel.MouseDownImage = null;
            this.btnCancel.MouseHoverImage = null;
            this.btnCancel.MouseLeaveImage = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ndAutoSize = true;
            this.btnCancel.ndGuiPositionData = "0,0,0,0";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 41;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkNotify
            // 
            this.chkNotify.AutoSize = true;
            this.chkNotify.BackColor = System.Drawing.Color.Transparent;
            this.chkNotify.Location = new System.Drawing.Point(25, 127);
            this.chkNotify.Name = "chkNotify";
            this.chkNotify.Size = new System.Drawing.Size(78, 16);
            this.chkNotify.TabIndex = 42;
            this.chkNotify.Text = "#不再提醒";
            this.chkNotify.UseVisualStyleBackColor = false;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // BackUpNotifitionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(394, 201);
            this.Controls.Add(this.lblNotifition);
            this.Controls.Add(this.chkNotify);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBackup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackUpNotifitionForm";
            this.ndGuiBackground = global::SolvaVel.UILibrary.Properties.Resources.background_white_small;
            this.ndGuiPositionData = "300,45,30,45";
            this.Text = "#备份提醒";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackUpNotifitionForm_FormClosing);
            this.Resize += new System.EventHandler(this.BackUpNotifitionForm_Resize);
            this.Controls.SetChildIndex(this.btnBackup, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.chkNotify, 0);
            this.Controls.SetChildIndex(this.lblNotifition, 0);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void BackUpNotifitionForm_Resize(object sender, System.EventArgs e)
        {
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, ndGuiBackground);
        }
    }
}
