using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;
using SolvaVel.UILibrary.CustomControl;
namespace SolvaVel.UILibrary.UIForm
{
	public partial class ContactConflict : GuiBaseForm
	{
		private Label lblSelectContact;
		private Panel panel1;
		private Label lblContactRepace;
		private Label lblBrowseContact;
		private VCard ContactvCard;
		private ListView lvwContactList;
		private ColumnHeader colFileas;
		private ColumnHeader colJobTitle;
		private ColumnHeader colMobile;
		private ColumnHeader colCompany;
		private ColumnHeader colEmail;
		private ndPictureButton btnCancel;
		private ndPictureButton btnOk;
		private CheckBox chkConflict;
		private GroupBox groupBox1;
		private RadioButton rbBreak;
		private RadioButton rbUpdateContact;
		private RadioButton rbAddContact;
		private RichTextBox txtContactInfo;

        private IContainer components = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactConflict));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbBreak = new System.Windows.Forms.RadioButton();
            this.rbUpdateContact = new System.Windows.Forms.RadioButton();
            this.rbAddContact = new System.Windows.Forms.RadioButton();
            this.chkConflict = new System.Windows.Forms.CheckBox();
            this.lblSelectContact = new System.Windows.Forms.Label();
            this.lblContactRepace = new System.Windows.Forms.Label();
            this.lblBrowseContact = new System.Windows.Forms.Label();
            this.ContactvCard = new SolvaVel.UILibrary.CustomControl.VCard();
            this.lvwContactList = new System.Windows.Forms.ListView();
            this.colFileas = new System.Windows.Forms.ColumnHeader();
            this.colJobTitle = new System.Windows.Forms.ColumnHeader();
            this.colMobile = new System.Windows.Forms.ColumnHeader();
            this.colCompany = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new selmevio.ndWin32.ndPictureButton(components);
            this.btnOk = new selmevio.ndWin32.ndPictureButton(components);
            this.txtContactInfo = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(636, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(615, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(21, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(594, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(21, 21);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.txtContactInfo);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkConflict);
            this.panel1.Controls.Add(this.lblSelectContact);
            this.panel1.Controls.Add(this.lblContactRepace);
            this.panel1.Controls.Add(this.lblBrowseContact);
            this.panel1.Controls.Add(this.ContactvCard);
            this.panel1.Controls.Add(this.lvwContactList);
            this.panel1.Location = new System.Drawing.Point(18, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 424);
            this.panel1.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbBreak);
            this.groupBox1.Controls.Add(this.rbUpdateContact);
            this.groupBox1.Controls.Add(this.rbAddContact);
            this.groupBox1.Location = new System.Drawing.Point(13, 288);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(605, 100);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#该联系人的姓名已存在于现有的联系人中，是否要:";
            // 
            // rbBreak
            // 
            this.rbBreak.AutoSize = true;
            this.rbBreak.Location = new System.Drawing.Point(11, 64);
            this.rbBreak.Name = "rbBreak";
            this.rbBreak.Size = new System.Drawing.Size(53, 16);
            this.rbBreak.TabIndex = 27;
            this.rbBreak.TabStop = true;
            this.rbBreak.Text = "#跳过";
            this.rbBreak.UseVisualStyleBackColor = true;
            // 
            // rbUpdateContact
            // 
            this.rbUpdateContact.AutoSize = true;
            this.rbUpdateContact.Location = new System.Drawing.Point(11, 43);
            this.rbUpdateContact.Name = "rbUpdateContact";
            this.rbUpdateContact.Size = new System.Drawing.Size(161, 16);
            this.rbUpdateContact.TabIndex = 26;
            this.rbUpdateContact.Text = "#替换所选联系人的信息。";
            this.rbUpdateContact.UseVisualStyleBackColor = true;
            // 
            // rbAddContact
            // 
            this.rbAddContact.AutoSize = true;
            this.rbAddContact.Location = new System.Drawing.Point(11, 22);
            this.rbAddContact.Name = "rbAddContact";
            this.rbAddContact.Size = new System.Drawing.Size(107, 16);
            this.rbAddContact.TabIndex = 25;
            this.rbAddContact.Text = "#添加联系人(&A)";
            this.rbAddContact.UseVisualStyleBackColor = true;
            // 
            // chkConflict
            // 
            this.chkConflict.AutoSize = true;
            this.chkConflict.Location = new System.Drawing.Point(334, 396);
            this.chkConflict.Name = "chkConflict";
            this.chkConflict.Size = new System.Drawing.Size(282, 16);
            this.chkConflict.TabIndex = 18;
            this.chkConflict.Text = "#使用相同的方式解决以后发生冲突的联系人记录";
            this.chkConflict.UseVisualStyleBackColor = true;
            // 
            // lblSelectContact
            // 
            this.lblSelectContact.AutoSize = true;
            this.lblSelectContact.Location = new System.Drawing.Point(14, 9);
            this.lblSelectContact.Name = "lblSelectContact";
            this.lblSelectContact.Size = new System.Drawing.Size(311, 12);
            this.lblSelectContact.TabIndex = 17;
            this.lblSelectContact.Text = "#与手机中下列联系人的姓名相同,请选择要处理的联系人:";
            // 
            // lblContactRepace
            // 
            this.lblContactRepace.AutoSize = true;
            this.lblContactRepace.Location = new System.Drawing.Point(288, 109);
            this.lblContactRepace.Name = "lblContactRepace";
            this.lblContactRepace.Size = new System.Drawing.Size(137, 12);
            this.lblContactRepace.TabIndex = 14;
            this.lblContactRepace.Text = "#手机中联系人资料详细:";
            // 
            // lblBrowseContact
            // 
            this.lblBrowseContact.AutoSize = true;
            this.lblBrowseContact.Location = new System.Drawing.Point(14, 109);
            this.lblBrowseContact.Name = "lblBrowseContact";
            this.lblBrowseContact.Size = new System.Drawing.Size(137, 12);
            this.lblBrowseContact.TabIndex = 13;
            this.lblBrowseContact.Text = "#导入的联系人名片预览:";
            // 
            // ContactvCard
            // 
            this.ContactvCard.Address = null;
            this.ContactvCard.BackColor = System.Drawing.Color.White;
            this.ContactvCard.BorderColor = System.Drawing.Color.Teal;
            this.ContactvCard.BorderWidth = 0;
            this.ContactvCard.BusinessTelephoneNumber = null;
            this.ContactvCard.Company = null;
            this.ContactvCard.Department = null;
            this.ContactvCard.EMail = null;
            this.ContactvCard.FullName = null;
            this.ContactvCard.ImageWidth = 50;
            this.ContactvCard.JobTitle = null;
            this.ContactvCard.LabelFont = new System.Drawing.Font("Arial Unicode MS", 10F);
            this.ContactvCard.LabelTextFont = new System.Drawing.Font("Arial Unicode MS", 10F);
            this.ContactvCard.LableArea = new System.Windows.Forms.Padding(2);
            this.ContactvCard.LableColor = System.Drawing.Color.Gray;
            this.ContactvCard.Location = new System.Drawing.Point(13, 127);
            this.ContactvCard.MobileTelephoneNumber = null;
            this.ContactvCard.Name = "ContactvCard";
            this.ContactvCard.NameFont = new System.Drawing.Font("Arial Unicode MS", 12F);
            this.ContactvCard.Size = new System.Drawing.Size(266, 149);
            this.ContactvCard.Spacing = 0;
            this.ContactvCard.TabIndex = 15;
            this.ContactvCard.TitleBackgroundColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.ContactvCard.TitleHeight = 20;
            this.ContactvCard.WebPage = null;
            // 
            // lvwContactList
            // 
            this.lvwContactList.BackColor = System.Drawing.Color.White;
            this.lvwContactList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwContactList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileas,
            this.colJobTitle,
            this.colMobile,
            this.colCompany,
            this.colEmail});
            this.lvwContactList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwContactList.FullRowSelect = true;
            this.lvwContactList.Location = new System.Drawing.Point(13, 27);
            this.lvwContactList.Name = "lvwContactList";
            this.lvwContactList.Size = new System.Drawing.Size(605, 76);
            this.lvwContactList.TabIndex = 12;
            this.lvwContactList.UseCompatibleStateImageBehavior = false;
            this.lvwContactList.SelectedIndexChanged += new System.EventHandler(this.lvwContactList_SelectedIndexChanged);
            // 
            // colFileas
            // 
            this.colFileas.Text = "FileAs";
            // 
            // colJobTitle
            // 
            this.colJobTitle.Text = "JobTitle";
            // 
            // colMobile
            // 
            this.colMobile.Text = "Mobile";
            // 
            // colCompany
            // 
            this.colCompany.Text = "Company";
            // 
            // colEmail
            // 
            this.colEmail.Text = "Email";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Image = null;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.LabelText = "Exit";
            this.btnCancel.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.LabelTextColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(553, 498);
            this.btnCancel.MouseDownImage = null;
            this.btnCancel.MouseHoverImage = null;
            this.btnCancel.MouseLeaveImage = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ndAutoSize = false;
            this.btnCancel.ndGuiPositionData = "0,0,0,0";
            this.btnCancel.Size = new System.Drawing.Size(73, 26);
            this.btnCancel.TabIndex = 92;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOk.Image = null;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnOk.LabelText = "Ok";
            this.btnOk.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.LabelTextColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(467, 498);
            this.btnOk.MouseDownImage = null;
            this.btnOk.MouseHoverImage = null;
            this.btnOk.MouseLeaveImage = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.ndAutoSize = false;
            this.btnOk.ndGuiPositionData = "0,0,0,0";
            this.btnOk.Size = new System.Drawing.Size(73, 26);
            this.btnOk.TabIndex = 91;
            this.btnOk.TabStop = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtContactInfo
            // 
            this.txtContactInfo.BackColor = System.Drawing.Color.White;
            this.txtContactInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtContactInfo.Location = new System.Drawing.Point(290, 127);
            this.txtContactInfo.Name = "txtContactInfo";
            this.txtContactInfo.ReadOnly = true;
            this.txtContactInfo.Size = new System.Drawing.Size(328, 149);
            this.txtContactInfo.TabIndex = 20;
            this.txtContactInfo.Text = "";
            // 
            // ContactConflict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 536);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1680, 1020);
            this.MinimizeBox = false;
            this.Name = "ContactConflict";
            this.ndGuiBackground = global::SolvaVel.UILibrary.Properties.Resources.background_white_small;
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ContactConflict";
            this.Resize += new System.EventHandler(this.ContactConflict_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
