namespace SolvaVel.UILibrary.RssUtility
{
    partial class AddRssSite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRssSite));
            this.ndBtnCancel = new selmevio.ndWin32.ndPictureButton(this.components);
            this.ndBtnOK = new selmevio.ndWin32.ndPictureButton(this.components);
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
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
            this.btn_close.Location = new System.Drawing.Point(291, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(270, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(249, 0);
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
            this.ndBtnCancel.Location = new System.Drawing.Point(233, 112);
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
            this.ndBtnOK.Location = new System.Drawing.Point(150, 112);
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
            // txtSiteName
            // 
            this.txtSiteName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSiteName.Location = new System.Drawing.Point(130, 63);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new System.Drawing.Size(166, 21);
            this.txtSiteName.TabIndex = 88;
            this.txtSiteName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSiteName_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(26, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 87;
            this.label4.Text = "#分类名称";
            // 
            // AddRssSite
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(322, 156);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ndBtnCancel);
            this.Controls.Add(this.ndBtnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRssSite";
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "#添加频道";
            this.TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 198);
            this.Resize += new System.EventHandler(this.AddRssSite_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.ndBtnOK, 0);
            this.Controls.SetChildIndex(this.ndBtnCancel, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtSiteName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private selmevio.ndWin32.ndPictureButton ndBtnCancel;
        private selmevio.ndWin32.ndPictureButton ndBtnOK;
        private System.Windows.Forms.TextBox txtSiteName;
        internal System.Windows.Forms.Label label4;
    }
}
