using SolvaVel.UILibrary.CustomControl;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary

{
    partial class ContactListForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactListForm));
            this.labelTip = new System.Windows.Forms.Label();
            this.lvwContactList = new SolvaVel.UILibrary.CustomControl.ndListView();
            this.ndBtnOk = new PriviZo.Windows.Controls.ndButton();
            this.ndBtnCancel = new PriviZo.Windows.Controls.ndButton();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(223, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(194, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(163, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.BackColor = System.Drawing.Color.White;
            this.labelTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTip.Location = new System.Drawing.Point(21, 62);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(179, 12);
            this.labelTip.TabIndex = 40;
            this.labelTip.Text = "#双击联系人，设置该联系人头像";
            // 
            // lvwContactList
            // 
            this.lvwContactList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwContactList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwContactList.FullRowSelect = true;
            this.lvwContactList.GridLineColor = System.Drawing.Color.LightGray;
            this.lvwContactList.HeaderBackColor = System.Drawing.Color.PaleTurquoise;
            this.lvwContactList.HideSelection = false;
            this.lvwContactList.IsDrawGridLine = true;
            this.lvwContactList.Location = new System.Drawing.Point(23, 86);
            this.lvwContactList.Name = "lvwContactList";
            this.lvwContactList.OwnerDraw = true;
            this.lvwContactList.RowHeight = 17;
            this.lvwContactList.SelectedBarColor = System.Drawing.Color.SkyBlue;
            this.lvwContactList.Size = new System.Drawing.Size(226, 224);
            this.lvwContactList.TabIndex = 39;
            this.lvwContactList.UseCompatibleStateImageBehavior = false;
            this.lvwContactList.View = System.Windows.Forms.View.Details;
            this.lvwContactList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwContactList_MouseDoubleClick);
            this.lvwContactList.SelectedIndexChanged += new System.EventHandler(this.lvwContactList_SelectedIndexChanged);
            // 
            // ndBtnOk
            // 
            this.ndBtnOk.BackColor = System.Drawing.Color.Transparent;
            this.ndBtnOk.Location = new System.Drawing.Point(145, 361);
            this.ndBtnOk.Name = "ndBtnOk";
            this.ndBtnOk.ndAutoSize = false;
            this.ndBtnOk.ndIconHoldPlace = true;
            this.ndBtnOk.ndIconImage = null;
            this.ndBtnOk.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndBtnOk.ndIconMore = false;
            this.ndBtnOk.ndImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.btn_d;
            this.ndBtnOk.ndImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.btn_h;
            this.ndBtnOk.ndImageMouseLeave = global::SolvaVel.UILibrary.Properties.Resources.btn;
            this.ndBtnOk.ndShowToolTipOnButton = false;
            this.ndBtnOk.ndSplit = "3,3,3,3";
            this.ndBtnOk.ndText = "#确定";
            this.ndBtnOk.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndBtnOk.ndTextColor = System.Drawing.Color.White;
            this.ndBtnOk.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndBtnOk.ndToolTip = "";
            this.ndBtnOk.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.ndBtnOk.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.ndBtnOk.Size = new System.Drawing.Size(55, 25);
            this.ndBtnOk.TabIndex = 43;
            this.ndBtnOk.TabStop = false;
            this.ndBtnOk.Click += new System.EventHandler(this.ndBtnOk_Click);
            // 
            // ndBtnCancel
            // 
            this.ndBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.ndBtnCancel.Location = new System.Drawing.Point(205, 361);
            this.ndBtnCancel.Name = "ndBtnCancel";
            this.ndBtnCancel.ndAutoSize = false;
            this.ndBtnCancel.ndIconHoldPlace = true;
            this.ndBtnCancel.ndIconImage = null;
            this.ndBtnCancel.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndBtnCancel.ndIconMore = false;
            this.ndBtnCancel.ndImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.btn_d;
            this.ndBtnCancel.ndImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.btn_h;
            this.ndBtnCancel.ndImageMouseLeave = global::SolvaVel.UILibrary.Properties.Resources.btn;
            this.ndBtnCancel.ndShowToolTipOnButton = false;
            this.ndBtnCancel.ndSplit = "3,3,3,3";
            this.ndBtnCancel.ndText = "#取消";
            this.ndBtnCancel.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndBtnCancel.ndTextColor = System.Drawing.Color.White;
            this.ndBtnCancel.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndBtnCancel.ndToolTip = "";
            this.ndBtnCancel.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.ndBtnCancel.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.ndBtnCancel.Size = new System.Drawing.Size(55, 25);
            this.ndBtnCancel.TabIndex = 44;
            this.ndBtnCancel.TabStop = false;
            this.ndBtnCancel.Click += new System.EventHandler(this.ndBtnCancel_Click);
            // 
            // ContactListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 398);
            this.Controls.Add(this.ndBtnCancel);
            this.Controls.Add(this.ndBtnOk);
            this.Controls.Add(this.lvwContactList);
            this.Controls.Add(this.labelTip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ContactListForm";
            this.ndGuiBackground = global::SolvaVel.UILibrary.Properties.Resources.background_white_small;
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ContactListForm";
            this.Resize += new System.EventHandler(this.ContactListForm_Resize);
            this.Controls.SetChildIndex(this.labelTip, 0);
            this.Controls.SetChildIndex(this.lvwContactList, 0);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.ndBtnOk, 0);
            this.Controls.SetChildIndex(this.ndBtnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndBtnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ndListView lvwContactList;
        private System.Windows.Forms.Label labelTip;
        private PriviZo.Windows.Controls.ndButton ndBtnOk;
        private PriviZo.Windows.Controls.ndButton ndBtnCancel;
    }
}
