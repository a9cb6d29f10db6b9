/*
 * Shows an options dialog over the settings held in WindowsComputer.Config. The constructor copies
 * those settings into check boxes, two radio buttons and a text box, and btnOK_Click copies them
 * back; Cancel only closes the form. SetInterface fills in localized captions and tooltips.
 * SetSkinInterface loads the background and button images and then reshapes the window. Check
 * boxes that carry a string Tag enable or disable their dependent controls through EnabledControl,
 * both at start-up and whenever they are toggled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// Popup settings dialog built on GuiBaseForm; its picture buttons and tooltip are owned by the
    /// components container.
    /// </summary>
    public class OptionForm : selmevio.ndWin32.GuiBaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxDisplaynewSMS;
        private selmevio.ndWin32.ndPictureButton btnCancel;
        private selmevio.ndWin32.ndPictureButton btnOK;
        private System.Windows.Forms.CheckBox checkBoxActiveRun;
        private System.Windows.Forms.GroupBox groupBoxApp;
        private System.Windows.Forms.GroupBox groupBoxSystem;
        private System.Windows.Forms.CheckBox checkBoxDisplayInstallMode;
        private System.Windows.Forms.GroupBox groupBoxPhone;
        private System.Windows.Forms.TextBox textBoxRefuseContent;
        private System.Windows.Forms.CheckBox checkBoxRefuseSMS;
        private System.Windows.Forms.CheckBox checkBoxDisplayCall;
        private System.Windows.Forms.Button btnSelectRingTone;
        private System.Windows.Forms.TextBox textBoxRingTone;
        private System.Windows.Forms.CheckBox checkBoxRingTone;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxBacklightOff;
        private System.Windows.Forms.CheckBox checkBoxDisplayBackup;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox checkBoxBackupNotify;
        private System.Windows.Forms.CheckBox checkBoxCloseNotify;
        private System.Windows.Forms.RadioButton radioBtnClose;
        private System.Windows.Forms.RadioButton radioBtnMin;

        public OptionForm()
        {
            InitializeComponent();
            this.AddToControl(this.btnCancel);
            this.AddToControl(this.btnOK);

            //界面配置
            this.checkBoxActiveRun.Checked = WindowsComputer.Config.ActiveRun;
            this.checkBoxBacklightOff.Checked = WindowsComputer.Config.BacklightOff;
            this.checkBoxDisplaynewSMS.Checked = WindowsComputer.Config.DisplayNewSMS;
            // Two settings are stored negated, so each check box shows the opposite of its flag:
            // IsNotBackupNotify false gives a checked box, and btnOK_Click negates it again when
            // saving.
            this.checkBoxBackupNotify.Checked = !WindowsComputer.Config.IsNotBackupNotify;
            // Checking this box fires checkBoxCloseNotify_CheckedChanged, which enables the radio
            // buttons that the designer creates disabled. If the flag leaves the box unchecked, no
            // event fires and the radio buttons stay disabled, which is the state that matches.
            this.checkBoxCloseNotify.Checked = !WindowsComputer.Config.IsCloseNotify;
            // Any value other than "close", null included, selects the minimize option, so one
            // radio button is always checked after construction.
            if (WindowsComputer.Config.CloseNotifyType == "close")
            {
                this.radioBtnClose.Checked = true;
            }
            else
            {
                this.radioBtnMin.Checked = true;
            }

            this.checkBoxDisplayInstallMode.Checked = WindowsComputer.Config.DisplayInstallMode;
            this.checkBoxDisplayCall.Checked = WindowsComputer.Config.DisplayCall;
            this.textBoxRefuseContent.Text = WindowsComputer.Config.RefuseContent;
            // Applies the initial enable state: the Tag "RingTone" lowercases to "ringtone", and
            // the box starts unchecked, so the ring-tone text box and its browse button start
            // disabled.
            this.EnabledControl(this.checkBoxRingTone);
        }

        /// <summary>
        /// Replaces the designer's '#' placeholder captions with localized strings. Some come from
        /// MyResource and others from selmevio.ndWin32.Resource.GetInstance().
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();
            this.Text = MyResource.GetString("OptionForm.Text");
            this.groupBoxSystem.Text = MyResource.GetString("UIForm.Label.SoftOptions");
            this.checkBoxActiveRun.Text = MyResource.GetString("UIForm.CheckBox.AutoCheckAndRun");
            this.checkBoxDisplaynewSMS.Text = MyResource.GetString("UIForm.CheckBox.NewSMSShowForm");
            this.checkBoxBacklightOff.Text = MyResource.GetString("UIForm.CheckBox.LightOff");
            this.checkBoxBackupNotify.Text = MyResource.GetString("UIForm.CheckBox.BackupNotify");
            this.checkBoxCloseNotify.Text = MyResource.GetString("UIForm.CheckBox.CloseNotify");

            this.radioBtnClose.Text = MyResource.GetString("MainForm.CloseNotify.RadioButtonCloseTitle");
            this.radioBtnMin.Text = MyResource.GetString("MainForm.CloseNotify.RadioButtonMinTitle");

            this.groupBoxApp.Text = MyResource.GetString("UIForm.Label.AppOptions");
            this.checkBoxDisplayInstallMode.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.CheckBox.CABInstall");

            this.groupBoxPhone.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.GroupBox.PhoneOption");
            this.checkBoxDisplayCall.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.CheckBox.PhoneClew");
            this.checkBoxRefuseSMS.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.CheckBox.SendSMS");
            this.groupBox1.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.GroupBox.SMSContent");

            this.btnOK.LabelText = MyResource.GetString("Common.Button.OK");
            this.btnCancel.LabelText = MyResource.GetString("Common.Button.Cancel");

            this.toolTip.SetToolTip(this.checkBoxActiveRun, selmevio.ndWin32.Resource.GetInstance().GetString("Form.ToolTip.AutoRun"));
            this.toolTip.SetToolTip(this.checkBoxBacklightOff, selmevio.ndWin32.Resource.GetInstance().GetString("Form.ToolTip.BackLightOff"));
            this.toolTip.SetToolTip(this.checkBoxDisplaynewSMS, selmevio.ndWin32.Resource.GetInstance().GetString("Form.ToolTip.DisplaySMS"));
            this.toolTip.SetToolTip(this.checkBoxDisplayInstallMode, selmevio.ndWin32.Resource.GetInstance().GetString("Form.ToolTip.InstallNotify"));
            this.toolTip.SetToolTip(this.checkBoxDisplayCall, selmevio.ndWin32.Resource.GetInstance().GetString("Form.ToolTip.CallInNotify"));
            this.toolTip.SetToolTip(this.textBoxRefuseContent, selmevio.ndWin32.Resource.GetInstance().GetString("Form.ToolTip.CallInReject"));
            
        }

        /// <summary>
        /// Swaps in the skin images and then calls the resize handler directly, so the window
        /// region is rebuilt from the new background without waiting for a real resize.
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            this.ndGuiBackground = base.MyResourceDLL.GetImage("background_white_small");

            this.btnOK.MouseDownImage = base.MyResourceDLL.GetImage("button_d");
            this.btnOK.MouseHoverImage = base.MyResourceDLL.GetImage("button_h");
            this.btnOK.MouseLeaveImage = base.MyResourceDLL.GetImage("button");

            this.btnCancel.MouseDownImage = base.MyResourceDLL.GetImage("button_d");
            this.btnCancel.MouseHoverImage = base.MyResourceDLL.GetImage("button_h");
            this.btnCancel.MouseLeaveImage = base.MyResourceDLL.GetImage("button");

            OptionForm_Resize(this, new EventArgs());

        }

        /// <summary>
        /// Writes every control back to WindowsComputer.Config and then closes the form; the
        /// settings that are read in the constructor are all written back here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //界面配置
            WindowsComputer.Config.ActiveRun = this.checkBoxActiveRun.Checked;
            WindowsComputer.Config.BacklightOff = this.checkBoxBacklightOff.Checked;
            WindowsComputer.Config.DisplayNewSMS = this.checkBoxDisplaynewSMS.Checked;
            // Negated again to undo the inversion applied in the constructor.
            WindowsComputer.Config.IsNotBackupNotify = !this.checkBoxBackupNotify.Checked;
            WindowsComputer.Config.IsCloseNotify = !this.checkBoxCloseNotify.Checked;

            // Two separate checks are used. If neither radio button were checked, CloseNotifyType
            // would keep its old value, but the constructor always checks one of them.
            if (this.radioBtnClose.Checked)
            {
                WindowsComputer.Config.CloseNotifyType = "close";
            }
            if (this.radioBtnMin.Checked)
            {
                WindowsComputer.Config.CloseNotifyType = "min";
            }
            WindowsComputer.Config.DisplayInstallMode = this.checkBoxDisplayInstallMode.Checked;
            WindowsComputer.Config.DisplayCall = this.checkBoxDisplayCall.Checked;
            WindowsComputer.Config.RefuseContent = this.textBoxRefuseContent.Text;

            // Reuses the Cancel handler to close the form; it ignores both arguments, so passing
            // null is harmless.
            this.btnCancel_Click(null, null);
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OptionForm_Resize(object sender, EventArgs e)
        {
            // Runs on every Resize and from SetSkinInterface, so the region follows whatever
            // ndGuiBackground currently holds.
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }

        private void btnSelectRingTone_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter has the form "label(*.wav)|*.wav", which limits the dialog to .wav files.
            ofd.Filter = Resource.GetInstance().GetString("UIForm.Label.WaveFile") + "(*.wav)|*.wav";
            if (System.Windows.Forms.DialogResult.OK == ofd.ShowDialog())
            {
                // The chosen path is copied only on OK; if the dialog is cancelled, the existing
                // text stays as it is.
                this.textBoxRingTone.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Enables the controls that depend on a tagged check box. The Tag is lowercased before
        /// matching, so "RingTone" and "RefuseSMS" map to the two cases below. A null Tag, or any
        /// other tag value, changes nothing. Tags are expected to be strings.
        /// </summary>
        private void EnabledControl(CheckBox cb)
        {
            if (cb.Tag == null)
            {
                return;
            }
            string str = (cb.Tag as string).ToLower();
            switch (str)
            {
                case "ringtone":
                    this.textBoxRingTone.Enabled = cb.Checked;
                    this.btnSelectRingTone.Enabled = cb.Checked;
                    break;
                case "refusesms":
                    this.textBoxRefuseContent.Enabled = cb.Checked;
                    break;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the tagged check boxes (ring tone and refuse SMS).
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            EnabledControl(sender as CheckBox);
        }

        /// <summary>
        /// Enables the close and minimize radio buttons only while the close-notify box is checked.
        /// A sender that is not a CheckBox is treated as unchecked and disables them. Their Checked
        /// state is kept while they are disabled, so btnOK_Click still saves it.
        /// </summary>
        private void checkBoxCloseNotify_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null && cb.Checked)
            {
                // 退出提示
                this.radioBtnClose.Enabled = true;
                this.radioBtnMin.Enabled = true;
                return;
            }
            this.radioBtnClose.Enabled = false;
            this.radioBtnMin.Enabled = false;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the picture buttons and the tooltip, which were created with
            // this.components, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the layout. Radio buttons start disabled. The ring-tone, refuse-SMS and
        /// backup-display controls are hidden. The refuse-SMS content text is limited to 70
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.checkBoxDisplaynewSMS = new System.Windows.Forms.CheckBox();
            this.btnCancel = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnOK = new selmevio.ndWin32.ndPictureButton(this.components);
            this.checkBoxActiveRun = new System.Windows.Forms.CheckBox();
            this.groupBoxApp = new System.Windows.Forms.GroupBox();
            this.checkBoxDisplayInstallMode = new System.Windows.Forms.CheckBox();
            this.groupBoxSystem = new System.Windows.Forms.GroupBox();
            this.radioBtnClose = new System.Windows.Forms.RadioButton();
            this.radioBtnMin = new System.Windows.Forms.RadioButton();
            this.checkBoxCloseNotify = new System.Windows.Forms.CheckBox();
            this.checkBoxBackupNotify = new System.Windows.Forms.CheckBox();
            this.checkBoxBacklightOff = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayBackup = new System.Windows.Forms.CheckBox();
            this.groupBoxPhone = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxRefuseContent = new System.Windows.Forms.TextBox();
            this.checkBoxDisplayCall = new System.Windows.Forms.CheckBox();
            this.checkBoxRefuseSMS = new System.Windows.Forms.CheckBox();
            this.btnSelectRingTone = new System.Windows.Forms.Button();
            this.textBoxRingTone = new System.Windows.Forms.TextBox();
            this.checkBoxRingTone = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            this.groupBoxApp.SuspendLayout();
            this.groupBoxSystem.SuspendLayout();
            this.groupBoxPhone.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(324, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(295, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(264, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // checkBoxDisplaynewSMS
            // 
            this.checkBoxDisplaynewSMS.AutoSize = true;
            this.checkBoxDisplaynewSMS.BackColor = System.Drawing.Color.White;
            this.checkBoxDisplaynewSMS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplaynewSMS.Location = new System.Drawing.Point(18, 88);
            this.checkBoxDisplaynewSMS.Name = "checkBoxDisplaynewSMS";
            this.checkBoxDisplaynewSMS.Size = new System.Drawing.Size(126, 16);
            this.checkBoxDisplaynewSMS.TabIndex = 39;
            this.checkBoxDisplaynewSMS.Text = "#来新短信弹出显示";
            this.checkBoxDisplaynewSMS.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Image = null;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.LabelText = "Cancel";
            this.btnCancel.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.LabelTextColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(288, 436);
            this.btnCancel.MouseDownImage = null;
            this.btnCancel.MouseHoverImage = null;
            this.btnCancel.MouseLeaveImage = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ndAutoSize = false;
            this.btnCancel.ndGuiPositionData = "20,9,20,9";
            this.btnCancel.Size = new System.Drawing.Size(73, 26);
            this.btnCancel.TabIndex = 91;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.Image = null;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnOK.LabelText = "OK";
            this.btnOK.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.LabelTextColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(209, 436);
            this.btnOK.MouseDownImage = null;
            this.btnOK.MouseHoverImage = null;
            this.btnOK.MouseLeaveImage = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.ndAutoSize = false;
            this.btnOK.ndGuiPositionData = "20,9,20,9";
            this.btnOK.Size = new System.Drawing.Size(73, 26);
            this.btnOK.TabIndex = 91;
            this.btnOK.TabStop = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // checkBoxActiveRun
            // 
            this.checkBoxActiveRun.AutoSize = true;
            this.checkBoxActiveRun.BackColor = System.Drawing.Color.White;
            this.checkBoxActiveRun.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxActiveRun.Location = new System.Drawing.Point(18, 19);
            this.checkBoxActiveRun.Name = "checkBoxActiveRun";
            this.checkBoxActiveRun.Size = new System.Drawing.Size(138, 16);
            this.checkBoxActiveRun.TabIndex = 39;
            this.checkBoxActiveRun.Text = "#设备连接则自动运行";
            this.checkBoxActiveRun.UseVisualStyleBackColor = false;
            // 
            // groupBoxApp
            // 
            this.groupBoxApp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxApp.BackColor = System.Drawing.Color.White;
            this.groupBoxApp.Controls.Add(this.checkBoxDisplayInstallMode);
            this.groupBoxApp.Location = new System.Drawing.Point(40, 258);
            this.groupBoxApp.Name = "groupBoxApp";
            this.groupBoxApp.Size = new System.Drawing.Size(297, 48);
            this.groupBoxApp.TabIndex = 93;
            this.groupBoxApp.TabStop = false;
            this.groupBoxApp.Text = "#程序管理";
            // 
            // checkBoxDisplayInstallMode
            // 
            this.checkBoxDisplayInstallMode.AutoSize = true;
            this.checkBoxDisplayInstallMode.BackColor = System.Drawing.Color.White;
            this.checkBoxDisplayInstallMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayInstallMode.Location = new System.Drawing.Point(18, 21);
            this.checkBoxDisplayInstallMode.Name = "checkBoxDisplayInstallMode";
            this.checkBoxDisplayInstallMode.Size = new System.Drawing.Size(156, 16);
            this.checkBoxDisplayInstallMode.TabIndex = 39;
            this.checkBoxDisplayInstallMode.Text = "#安装CAB时提示安装模式";
            this.checkBoxDisplayInstallMode.UseVisualStyleBackColor = false;
            // 
            // groupBoxSystem
            // 
            this.groupBoxSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSystem.BackColor = System.Drawing.Color.White;
            this.groupBoxSystem.Controls.Add(this.radioBtnClose);
            this.groupBoxSystem.Controls.Add(this.radioBtnMin);
            this.groupBoxSystem.Controls.Add(this.checkBoxCloseNotify);
            this.groupBoxSystem.Controls.Add(this.checkBoxBackupNotify);
            this.groupBoxSystem.Controls.Add(this.checkBoxActiveRun);
            this.groupBoxSystem.Controls.Add(this.checkBoxBacklightOff);
            this.groupBoxSystem.Controls.Add(this.checkBoxDisplaynewSMS);
            this.groupBoxSystem.Location = new System.Drawing.Point(40, 70);
            this.groupBoxSystem.Name = "groupBoxSystem";
            this.groupBoxSystem.Size = new System.Drawing.Size(297, 181);
            this.groupBoxSystem.TabIndex = 94;
            this.groupBoxSystem.TabStop = false;
            this.groupBoxSystem.Text = "#软件选项";
            // 
            // radioBtnClose
            // 
            this.radioBtnClose.AutoSize = true;
            this.radioBtnClose.Enabled = false;
            this.radioBtnClose.Location = new System.Drawing.Point(37, 155);
            this.radioBtnClose.Name = "radioBtnClose";
            this.radioBtnClose.Size = new System.Drawing.Size(77, 16);
            this.radioBtnClose.TabIndex = 43;
            this.radioBtnClose.TabStop = true;
            this.radioBtnClose.Text = "#退出程序";
            this.radioBtnClose.UseVisualStyleBackColor = true;
            // 
            // radioBtnMin
            // 
            this.radioBtnMin.AutoSize = true;
            this.radioBtnMin.Enabled = false;
            this.radioBtnMin.Location = new System.Drawing.Point(37, 134);
            this.radioBtnMin.Name = "radioBtnMin";
            this.radioBtnMin.Size = new System.Drawing.Size(209, 16);
            this.radioBtnMin.TabIndex = 42;
            this.radioBtnMin.TabStop = true;
            this.radioBtnMin.Text = "#最小化到系统托盘区，不退出程序";
            this.radioBtnMin.UseVisualStyleBackColor = true;
            // 
            // checkBoxCloseNotify
            // 
            this.checkBoxCloseNotify.AutoSize = true;
            this.checkBoxCloseNotify.Location = new System.Drawing.Point(18, 113);
            this.checkBoxCloseNotify.Name = "checkBoxCloseNotify";
            this.checkBoxCloseNotify.Size = new System.Drawing.Size(114, 16);
            this.checkBoxCloseNotify.TabIndex = 41;
            this.checkBoxCloseNotify.Text = "#退出时不再提示";
            this.checkBoxCloseNotify.UseVisualStyleBackColor = true;
            this.checkBoxCloseNotify.CheckedChanged += new System.EventHandler(this.checkBoxCloseNotify_CheckedChanged);
            // 
            // checkBoxBackupNotify
            // 
            this.checkBoxBackupNotify.AutoSize = true;
            this.checkBoxBackupNotify.Location = new System.Drawing.Point(18, 64);
            this.checkBoxBackupNotify.Name = "checkBoxBackupNotify";
            this.checkBoxBackupNotify.Size = new System.Drawing.Size(192, 16);
            this.checkBoxBackupNotify.TabIndex = 40;
            this.checkBoxBackupNotify.Text = "#超过7天没有数据备份是否提醒";
            this.checkBoxBackupNotify.UseVisualStyleBackColor = true;
            // 
            // checkBoxBacklightOff
            // 
            this.checkBoxBacklightOff.AutoSize = true;
            this.checkBoxBacklightOff.BackColor = System.Drawing.Color.White;
            this.checkBoxBacklightOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxBacklightOff.Location = new System.Drawing.Point(18, 41);
            this.checkBoxBacklightOff.Name = "checkBoxBacklightOff";
            this.checkBoxBacklightOff.Size = new System.Drawing.Size(234, 16);
            this.checkBoxBacklightOff.TabIndex = 39;
            this.checkBoxBacklightOff.Text = "#设备连接后关闭背光(部分设备不适用)";
            this.checkBoxBacklightOff.UseVisualStyleBackColor = false;
            // 
            // checkBoxDisplayBackup
            // 
            this.checkBoxDisplayBackup.AutoSize = true;
            this.checkBoxDisplayBackup.BackColor = System.Drawing.Color.White;
            this.checkBoxDisplayBackup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayBackup.Location = new System.Drawing.Point(32, 12);
            this.checkBoxDisplayBackup.Name = "checkBoxDisplayBackup";
            this.checkBoxDisplayBackup.Size = new System.Drawing.Size(204, 16);
            this.checkBoxDisplayBackup.TabIndex = 39;
            this.checkBoxDisplayBackup.Text = "#超过7天没有网络备份则弹出提示";
            this.checkBoxDisplayBackup.UseVisualStyleBackColor = false;
            this.checkBoxDisplayBackup.Visible = false;
            // 
            // groupBoxPhone
            // 
            this.groupBoxPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPhone.BackColor = System.Drawing.Color.White;
            this.groupBoxPhone.Controls.Add(this.groupBox1);
            this.groupBoxPhone.Controls.Add(this.checkBoxDisplayCall);
            this.groupBoxPhone.Location = new System.Drawing.Point(40, 312);
            this.groupBoxPhone.Name = "groupBoxPhone";
            this.groupBoxPhone.Size = new System.Drawing.Size(297, 107);
            this.groupBoxPhone.TabIndex = 93;
            this.groupBoxPhone.TabStop = false;
            this.groupBoxPhone.Text = "#电话选项";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxRefuseContent);
            this.groupBox1.Location = new System.Drawing.Point(7, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 64);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#拒接短信的默认内容";
            // 
            // textBoxRefuseContent
            // 
            this.textBoxRefuseContent.BackColor = System.Drawing.Color.White;
            this.textBoxRefuseContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRefuseContent.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBoxRefuseContent.Location = new System.Drawing.Point(6, 18);
            this.textBoxRefuseContent.MaxLength = 70;
            this.textBoxRefuseContent.Multiline = true;
            this.textBoxRefuseContent.Name = "textBoxRefuseContent";
            this.textBoxRefuseContent.Size = new System.Drawing.Size(271, 36);
            this.textBoxRefuseContent.TabIndex = 40;
            this.toolTip.SetToolTip(this.textBoxRefuseContent, "电话呼入界面上，默认的拒接短信内容。");
            // 
            // checkBoxDisplayCall
            // 
            this.checkBoxDisplayCall.AutoSize = true;
            this.checkBoxDisplayCall.BackColor = System.Drawing.Color.White;
            this.checkBoxDisplayCall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayCall.Location = new System.Drawing.Point(18, 17);
            this.checkBoxDisplayCall.Name = "checkBoxDisplayCall";
            this.checkBoxDisplayCall.Size = new System.Drawing.Size(150, 16);
            this.checkBoxDisplayCall.TabIndex = 39;
            this.checkBoxDisplayCall.Text = "#有电话拨入时弹出显示";
            this.checkBoxDisplayCall.UseVisualStyleBackColor = false;
            // 
            // checkBoxRefuseSMS
            // 
            this.checkBoxRefuseSMS.AutoSize = true;
            this.checkBoxRefuseSMS.BackColor = System.Drawing.Color.White;
            this.checkBoxRefuseSMS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxRefuseSMS.Location = new System.Drawing.Point(12, 48);
            this.checkBoxRefuseSMS.Name = "checkBoxRefuseSMS";
            this.checkBoxRefuseSMS.Size = new System.Drawing.Size(168, 16);
            this.checkBoxRefuseSMS.TabIndex = 39;
            this.checkBoxRefuseSMS.Tag = "RefuseSMS";
            this.checkBoxRefuseSMS.Text = "#拒绝电话时提示发送短信:";
            this.checkBoxRefuseSMS.UseVisualStyleBackColor = false;
            this.checkBoxRefuseSMS.Visible = false;
            this.checkBoxRefuseSMS.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // btnSelectRingTone
            // 
            this.btnSelectRingTone.Location = new System.Drawing.Point(240, 27);
            this.btnSelectRingTone.Name = "btnSelectRingTone";
            this.btnSelectRingTone.Size = new System.Drawing.Size(38, 21);
            this.btnSelectRingTone.TabIndex = 42;
            this.btnSelectRingTone.Text = "...";
            this.btnSelectRingTone.UseVisualStyleBackColor = true;
            this.btnSelectRingTone.Visible = false;
            this.btnSelectRingTone.Click += new System.EventHandler(this.btnSelectRingTone_Click);
            // 
            // textBoxRingTone
            // 
            this.textBoxRingTone.Location = new System.Drawing.Point(12, 27);
            this.textBoxRingTone.Name = "textBoxRingTone";
            this.textBoxRingTone.Size = new System.Drawing.Size(224, 21);
            this.textBoxRingTone.TabIndex = 41;
            this.textBoxRingTone.Text = "Default.wav";
            this.textBoxRingTone.Visible = false;
            // 
            // checkBoxRingTone
            // 
            this.checkBoxRingTone.AutoSize = true;
            this.checkBoxRingTone.BackColor = System.Drawing.Color.White;
            this.checkBoxRingTone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxRingTone.Location = new System.Drawing.Point(12, 5);
            this.checkBoxRingTone.Name = "checkBoxRingTone";
            this.checkBoxRingTone.Size = new System.Drawing.Size(114, 16);
            this.checkBoxRingTone.TabIndex = 39;
            this.checkBoxRingTone.Tag = "RingTone";
            this.checkBoxRingTone.Text = "#弹出显示时响铃";
            this.checkBoxRingTone.UseVisualStyleBackColor = false;
            this.checkBoxRingTone.Visible = false;
            this.checkBoxRingTone.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // OptionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(373, 474);
            this.Controls.Add(this.btnSelectRingTone);
            this.Controls.Add(this.checkBoxRefuseSMS);
            this.Controls.Add(this.groupBoxSystem);
            this.Controls.Add(this.textBoxRingTone);
            this.Controls.Add(this.groupBoxPhone);
            this.Controls.Add(this.groupBoxApp);
            this.Controls.Add(this.checkBoxDisplayBackup);
            this.Controls.Add(this.checkBoxRingTone);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OptionForm";
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OptionForm";
            this.Resize += new System.EventHandler(this.OptionForm_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.checkBoxRingTone, 0);
            this.Controls.SetChildIndex(this.checkBoxDisplayBackup, 0);
            this.Controls.SetChildIndex(this.groupBoxApp, 0);
            this.Controls.SetChildIndex(this.groupBoxPhone, 0);
            this.Controls.SetChildIndex(this.textBoxRingTone, 0);
            this.Controls.SetChildIndex(this.groupBoxSystem, 0);
            this.Controls.SetChildIndex(this.checkBoxRefuseSMS, 0);
            this.Controls.SetChildIndex(this.btnSelectRingTone, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            this.groupBoxApp.ResumeLayout(false);
            this.groupBoxApp.PerformLayout();
            this.groupBoxSystem.ResumeLayout(false);
            this.groupBoxSystem.PerformLayout();
            this.groupBoxPhone.ResumeLayout(false);
            this.groupBoxPhone.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
