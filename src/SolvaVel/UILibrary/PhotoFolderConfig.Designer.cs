namespace SolvaVel.UILibrary
{
    partial class PhotoFolderConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoFolderConfig));
            this.lvwFolderList = new System.Windows.Forms.ListView();
            this.colFolder = new System.Windows.Forms.ColumnHeader();
            this.colFolderPath = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new selmevio.ndWin32.ND_Button();
            this.btnOk = new selmevio.ndWin32.ND_Button();
            this.btnDelete = new selmevio.ndWin32.ND_Button();
            this.btnAdd = new selmevio.ndWin32.ND_Button();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(358, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(337, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(316, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(21, 21);
            // 
            // lvwFolderList
            // 
            this.lvwFolderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFolder,
            this.colFolderPath});
            this.lvwFolderList.FullRowSelect = true;
            this.lvwFolderList.Location = new System.Drawing.Point(31, 83);
            this.lvwFolderList.MultiSelect = false;
            this.lvwFolderList.Name = "lvwFolderList";
            this.lvwFolderList.Size = new System.Drawing.Size(256, 203);
            this.lvwFolderList.TabIndex = 0;
            this.lvwFolderList.UseCompatibleStateImageBehavior = false;
            this.lvwFolderList.View = System.Windows.Forms.View.Details;
            // 
            // colFolder
            // 
            this.colFolder.Text = "FolderName";
            this.colFolder.Width = 100;
            // 
            // colFolderPath
            // 
            this.colFolderPath.Width = 150;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(32, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "#搜";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(293, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ndAutoSize = false;
            this.btnCancel.ndIconHoldPlace = true;
            this.btnCancel.ndIconImage = null;
            this.btnCancel.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ndIconMore = false;
            this.btnCancel.ndImageMouseDown = null;
            this.btnCancel.ndImageMouseHover = null;
            this.btnCancel.ndImageMouseLeave = null;
            this.btnCancel.ndShowToolTipOnButton = false;
            this.btnCancel.ndSplit = "20,9,20,9";
            this.btnCancel.ndText = "#取消";
            this.btnCancel.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ndTextColor = System.Drawing.Color.White;
            this.btnCancel.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ndToolTip = "";
            this.btnCancel.ndToolTipColor = System.Drawing.Color.FromArgb(122, 117, 117);
            this.btnCancel.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Size = new System.Drawing.Size(73, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(214, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.ndAutoSize = false;
            this.btnOk.ndIconHoldPlace = true;
            this.btnOk.ndIconImage = null;
            this.btnOk.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.ndIconMore = false;
            this.btnOk.ndImageMouseDown = null;
            this.btnOk.ndImageMouseHover = null;
            this.btnOk.ndImageMouseLeave = null;
            this.btnOk.ndShowToolTipOnButton = false;
            this.btnOk.ndSplit = "20,9,20,9";
            this.btnOk.ndText = "#确定";
            this.btnOk.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.ndTextColor = System.Drawing.Color.White;
            this.btnOk.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ndToolTip = "";
            this.btnOk.ndToolTipColor = System.Drawing.Color.FromArgb(122, 117, 117);
            this.btnOk.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnOk.Size = new System.Drawing.Size(73, 26);
            this.btnOk.TabIndex = 3;
            this.btnOk.TabStop = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(293, 115);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ndAutoSize = false;
            this.btnDelete.ndIconHoldPlace = true;
            this.btnDelete.ndIconImage = null;
            this.btnDelete.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.ndIconMore = false;
            this.btnDelete.ndImageMouseDown = null;
            this.btnDelete.ndImageMouseHover = null;
            this.btnDelete.ndImageMouseLeave = null;
            this.btnDelete.ndShowToolTipOnButton = false;
            this.btnDelete.ndSplit = "20,9,20,9";
            this.btnDelete.ndText = "#删除";
            this.btnDelete.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.ndTextColor = System.Drawing.Color.White;
            this.btnDelete.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ndToolTip = "";
            this.btnDelete.ndToolTipColor = System.Drawing.Color.FromArgb(122, 117, 117);
            this.btnDelete.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnDelete.Size = new System.Drawing.Size(73, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(293, 83);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ndAutoSize = false;
            this.btnAdd.ndIconHoldPlace = true;
            this.btnAdd.ndIconImage = null;
            this.btnAdd.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.ndIconMore = false;
            this.btnAdd.ndImageMouseDown = null;
            this.btnAdd.ndImageMouseHover = null;
            this.btnAdd.ndImageMouseLeave = null;
            this.btnAdd.ndShowToolTipOnButton = false;
            this.btnAdd.ndSplit = "20,9,20,9";
            this.btnAdd.ndText = "#增加";
            this.btnAdd.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.ndTextColor = System.Drawing.Color.White;
            this.btnAdd.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ndToolTip = "";
            this.btnAdd.ndToolTipColor = System.Drawing.Color.FromArgb(122, 117, 117);
            this.btnAdd.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnAdd.Size = new System.Drawing.Size(73, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // PhotoFolderConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 350);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvwFolderList);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PhotoFolderConfig";
            this.ndGuiPositionData = "183,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Resize += new System.EventHandler(this.PhotoFolderConfig_Resize);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.lvwFolderList, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView lvwFolderList;
        private selmevio.ndWin32.ND_Button btnAdd;
        private selmevio.ndWin32.ND_Button btnDelete;
        private System.Windows.Forms.ColumnHeader colFolder;
        private selmevio.ndWin32.ND_Button btnOk;
        private selmevio.ndWin32.ND_Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader colFolderPath;
    }
}
