/*
 * A skinned dialog for choosing appointment invitees from cached contacts. The constructor builds
 * the controls, sets localized texts, and adds one list row for each non-empty email address of
 * each cached contact. Double-clicking a row or pressing Select appends the selected rows to the
 * disabled text field as "name"<email> entries separated by semicolons. OK sets DialogResult.OK
 * and Cancel or the close box set Cancel; all three hide the form. The caller then reads
 * Recipients.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;
using WindowsComputer;
using WindowsMobile;
using SolvaVel.UILibrary.CustomControl;
using PriviZo.Windows.Controls;
using ResourceDll;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// 选择Appointment邀请人
    /// </summary>
    public class SelectRecipientsForm : CustomForm
    {
        private IContainer components;
        private ndListView lstRecipients;
        private Label lblPrompt;
        private NDImageButton btnOk;
        private ColumnHeader colName;
        private ColumnHeader colEmail;
        private NDImageButton btnSelect;
        private ndTextc txtSelectRecipient;
        private NDImageButton btnCancel;
        private NDImageButton btnCloseBox;

        /// <summary>
        /// 选择Appointment邀请人
        /// </summary>
        public SelectRecipientsForm()
        {
            // InitializeComponent must run first. InitRecipientDisplay writes to the controls it
            // creates, and the image assignments below replace the close-box images it sets.
            InitializeComponent();
            InitRecipientDisplay();
            //关闭按钮图片
            this.btnCloseBox.ImageMouseDown = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_d");
            this.btnCloseBox.ImageNormal = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close");
            this.btnCloseBox.ImageMouseHover = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_h");
            this.Icon = ResourceDll.ResourceDll.GetInstance().GetIcon("iPhone");
        }

        /// <summary>
        /// 初始化全部接受人
        /// </summary>
        /// <param name="recipients">全部接收人，多个用分号“;”相隔</param>
        public SelectRecipientsForm(string recipients):this()
        {
            // Any text passed in stays at the front, and later selections are appended after it
            // with a ";" separator.
            this.txtSelectRecipient.Text = recipients;
        }

        private void ndImageButton1_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Hiding keeps the form and its text field alive, so Recipients can still be read
            // after the dialog returns.
            this.Hide();
        }

        private void InitRecipientDisplay()
        {
            // Each resource key replaces a "#" placeholder text set in InitializeComponent.
            this.Text = Resource.GetInstance().GetString("Appointment.SelectRecipientsForm.Text");

            this.lblPrompt.Text = Resource.GetInstance().GetString("Appointment.Label.ChooseMember");
            this.btnSelect.Title = Resource.GetInstance().GetString("Appointment.Button.Select");
            this.lstRecipients.Columns[0].Text = Resource.GetInstance().GetString("Appointment.ListView.ColumnName");
            this.lstRecipients.Columns[1].Text = Resource.GetInstance().GetString("Appointment.ListView.ColumnEmail");
            this.btnOk.Title = Resource.GetInstance().GetString("Common.Button.OK");
            this.btnCancel.Title = Resource.GetInstance().GetString("Appointment.Button.Cancel");

            // A contact can yield up to three rows, one per non-empty address. Every row's Tag
            // holds the contact's OID, so rows from the same contact share it.
            if (ContactCache.Instance.eMails.Count > 0)
            {
                foreach (ContactItem item in ContactCache.Instance.eMails )
                {
                    if (item != null)
                    {
                        if (!string.IsNullOrEmpty(item.Email1Address))
                        {
                            // colName is index 0 and colEmail is index 1. The FileAs write
                            // therefore replaces the NickName item text, the first empty sub-item
                            // receives the address, and the second stays empty.
                            ListViewItem newItem = this.lstRecipients.Items.Add(item.NickName);
                            newItem.Tag = item.OID;
                            newItem.SubItems.Add(string.Empty);
                            newItem.SubItems[colName.Index].Text = item.FileAs;
                            newItem.SubItems.Add(string.Empty);
                            newItem.SubItems[colEmail.Index].Text = item.Email1Address;
                        }
                        if (!string.IsNullOrEmpty(item.Email2Address))
                        {
                            ListViewItem newItem = this.lstRecipients.Items.Add(item.NickName);
                            newItem.Tag = item.OID;
                            newItem.SubItems.Add(string.Empty);
                            newItem.SubItems[colName.Index].Text = item.FileAs;
                            newItem.SubItems.Add(string.Empty);
                            newItem.SubItems[colEmail.Index].Text = item.Email2Address;
                        }
                        if (!string.IsNullOrEmpty(item.Email3Address))
                        {
                            ListViewItem newItem = this.lstRecipients.Items.Add(item.NickName);
                            newItem.Tag = item.OID;
                            newItem.SubItems.Add(string.Empty);
                            newItem.SubItems[colName.Index].Text = item.FileAs;
                            newItem.SubItems.Add(string.Empty);
                            newItem.SubItems[colEmail.Index].Text = item.Email3Address;
                        }
                    }
                }
            }
        }

        private void lstRecipients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left-button double-click selects.
            if (e.Button == MouseButtons.Left)
            {
                SelRecipients();
            }
        }

        private void SelRecipients()
        {
            // For example, an empty field plus rows Ann/a@b and Bob/c@d gives
            // "Ann"<a@b>;"Bob"<c@d>. A row already chosen is appended again.
            if (this.lstRecipients.SelectedIndices.Count > 0)
            {
                foreach (ListViewItem item in this.lstRecipients.SelectedItems)
                {
                    if (txtSelectRecipient.Text.Length > 0)
                    {
                        txtSelectRecipient.Text = txtSelectRecipient.Text + ";\"" + item.SubItems[colName.Index].Text + "\"<" + item.SubItems[colEmail.Index].Text + ">";
                    }
                    else
                    {
                        txtSelectRecipient.Text = "\"" + item.SubItems[colName.Index].Text + "\"<" + item.SubItems[colEmail.Index].Text + ">";
                    }
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelRecipients();
        }

        /// <summary>
        /// The returned text includes anything seeded through the constructor.
        /// </summary>
        public string Recipients 
        {
            get 
            {
                return txtSelectRecipient.Text;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void SelectRecipientsForm_Resize(object sender, EventArgs e)
        {
            // The window region is rebuilt from the skin image, so the form's shape follows its
            // new size.
            BitmapRegion.CreateControlRegion(this, SkinBackgroundImage);
        }

        private void btnCloseBox_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls with placeholder texts that InitRecipientDisplay
        /// replaces. txtSelectRecipient is created disabled, so only the constructor and
        /// SelRecipients change its text. Resize is wired to rebuild the window region.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRecipientsForm));
            this.lstRecipients = new ndListView();
            this.colName = new ColumnHeader();
            this.colEmail = new ColumnHeader();
            this.lblPrompt = new Label();
            this.btnOk = new NDImageButton();
            this.btnSelect = new NDImageButton();
            this.txtSelectRecipient = new ndTextc();
            this.btnCancel = new NDImageButton();
            this.btnCloseBox = new NDImageButton();
            this.SuspendLayout();
            // 
            // lstRecipients
            // 
            this.lstRecipients.Columns.AddRange(new ColumnHeader[] {
            this.colName,
            this.colEmail});
            this.lstRecipients.FullRowSelect = true;
            this.lstRecipients.GridLineColor = Color.LightGray;
            this.lstRecipients.HeaderBackColor = Color.LightBlue;
            this.lstRecipients.IsDrawGridLine = false;
            this.lstRecipients.Location = new System.Drawing.Point(27, 78);
            this.lstRecipients.Name = "lstRecipients";
            this.lstRecipients.OwnerDraw = true;
            this.lstRecipients.RowHeight = 17;
            this.lstRecipients.SelectedBarColor = Color.Blue;
            this.lstRecipients.Size = new System.Drawing.Size(444, 228);
            this.lstRecipients.TabIndex = 0;
            this.lstRecipients.UseCompatibleStateImageBehavior = false;
            this.lstRecipients.View = View.Details;
            this.lstRecipients.MouseDoubleClick += new MouseEventHandler(this.lstRecipients_MouseDoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "#名字";
            this.colName.Width = 200;
            // 
            // colEmail
            // 
            this.colEmail.Text = "#Email";
            this.colEmail.Width = 240;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.BackColor = Color.White;
            this.lblPrompt.Location = new System.Drawing.Point(27, 60);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(365, 12);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "#请选择与会者（可双击鼠标选择），仅限于拥有Email的电话联系人";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackgroundColorOnMonseHover = Color.Empty;
            this.btnOk.BorderColor = Color.Empty;
            this.btnOk.BorderWidth = 0;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOk.ImageInactive = null;
            this.btnOk.ImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.btn_d;
            this.btnOk.ImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.btn_h;
            this.btnOk.ImageNormal = global::SolvaVel.UILibrary.Properties.Resources.btn;
            this.btnOk.IsGradient = false;
            this.btnOk.Location = new Point(286, 361);
            this.btnOk.MenuVisible = true;
            this.btnOk.Name = "btnOk";
            this.btnOk.OffsetPressedContent = true;
            this.btnOk.Size = new Size(81, 23);
            this.btnOk.StretchImage = false;
            this.btnOk.TabIndex = 2;
            this.btnOk.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOk.Title = "#确定";
            this.btnOk.TitleIcon = null;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.ndImageButton1_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackgroundColorOnMonseHover = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnSelect.BorderColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnSelect.BorderWidth = 1;
            this.btnSelect.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelect.ImageInactive = null;
            this.btnSelect.ImageMouseDown = null;
            this.btnSelect.ImageMouseHover = null;
            this.btnSelect.ImageNormal = null;
            this.btnSelect.IsGradient = true;
            this.btnSelect.Location = new Point(29, 313);
            this.btnSelect.MenuVisible = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OffsetPressedContent = false;
            this.btnSelect.Size = new Size(65, 23);
            this.btnSelect.StretchImage = false;
            this.btnSelect.TabIndex = 3;
            this.btnSelect.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelect.Title = "#选择 >";
            this.btnSelect.TitleIcon = null;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtSelectRecipient
            // 
            this.txtSelectRecipient.BackColor = Color.White;
            this.txtSelectRecipient.BorderStyle = ndTextc.ndBorderStyle.FixedSingle;
            this.txtSelectRecipient.Enabled = false;
            this.txtSelectRecipient.ForeColor = Color.Blue;
            this.txtSelectRecipient.Location = new Point(101, 313);
            this.txtSelectRecipient.Name = "txtSelectRecipient";
            this.txtSelectRecipient.ndAutoTab = ndTextc.AutoTabType.HyperLink | ndTextc.AutoTabType.Email | ndTextc.AutoTabType.NoInputForbid;
            this.txtSelectRecipient.ndButtonImg1 = null;
            this.txtSelectRecipient.ndButtonImg2 = null;
            this.txtSelectRecipient.ndButtonImg3 = null;
            this.txtSelectRecipient.ndMaxLength = 256;
            this.txtSelectRecipient.ndReadOnly = ndTextc.ReadOnlyType.NotReadOnly;
            this.txtSelectRecipient.ndReadOnlyHideButton = true;
            this.txtSelectRecipient.ndSelMark = true;
            this.txtSelectRecipient.ndTextBind = "";
            this.txtSelectRecipient.ScrollBars = ScrollBars.None;
            this.txtSelectRecipient.Size = new Size(370, 22);
            this.txtSelectRecipient.TabIndex = 5;
            this.txtSelectRecipient.Tag = null;
            this.txtSelectRecipient.TextAlign = HorizontalAlignment.Left;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackgroundColorOnMonseHover = Color.Empty;
            this.btnCancel.BorderColor = Color.Empty;
            this.btnCancel.BorderWidth = 0;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.ImageInactive = null;
            this.btnCancel.ImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.btn_d;
            this.btnCancel.ImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.btn_d;
            this.btnCancel.ImageNormal = global::SolvaVel.UILibrary.Properties.Resources.btn;
            this.btnCancel.IsGradient = false;
            this.btnCancel.Location = new Point(373, 361);
            this.btnCancel.MenuVisible = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OffsetPressedContent = true;
            this.btnCancel.Size = new Size(81, 23);
            this.btnCancel.StretchImage = false;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCancel.Title = "#取消";
            this.btnCancel.TitleIcon = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCloseBox
            // 
            this.btnCloseBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCloseBox.BackColor = Color.Transparent;
            this.btnCloseBox.BackgroundColorOnMonseHover = Color.Empty;
            this.btnCloseBox.BorderColor = Color.Empty;
            this.btnCloseBox.BorderWidth = 0;
            this.btnCloseBox.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCloseBox.ImageInactive = null;
            this.btnCloseBox.ImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.close_d1;
            this.btnCloseBox.ImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.close_h1;
            this.btnCloseBox.ImageNormal = global::SolvaVel.UILibrary.Properties.Resources.close1;
            this.btnCloseBox.IsGradient = true;
            this.btnCloseBox.Location = new Point(446, 2);
            this.btnCloseBox.MenuVisible = true;
            this.btnCloseBox.Name = "btnCloseBox";
            this.btnCloseBox.OffsetPressedContent = false;
            this.btnCloseBox.Size = new Size(40, 18);
            this.btnCloseBox.StretchImage = false;
            this.btnCloseBox.TabIndex = 109;
            this.btnCloseBox.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCloseBox.Title = "";
            this.btnCloseBox.TitleIcon = null;
            this.btnCloseBox.UseVisualStyleBackColor = false;
            this.btnCloseBox.Click += new System.EventHandler(this.btnCloseBox_Click);
            // 
            // SelectRecipientsForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(495, 396);
            this.Controls.Add(this.btnCloseBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtSelectRecipient);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lstRecipients);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsDrawIcon = false;
            this.IsResizable = false;
            this.MaximumSize = new Size(1680, 1020);
            this.Name = "SelectRecipientsForm";
            this.ShowIcon = false;
            this.SkinBackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.background_white_small;
            this.SkinImageReserveRect = new Padding(185, 70, 39, 73);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SelectRecipients";
            this.TitleAreaRect = new Rectangle(4, 4, 483, 28);
            this.Resize += new System.EventHandler(this.SelectRecipientsForm_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
