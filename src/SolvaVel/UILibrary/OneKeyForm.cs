/*
 * Shows four choices for moving phone data onto this machine, each a DescribeButton whose click
 * runs its own transfer path. The iPhone, Android and Symbian paths run an external
 * TransferProxy.exe with a platform keyword and a language file path. They then read a
 * "folder|state" reply from the clipboard, close any open MobileImportForm and construct a new one
 * for the exported folder. The Windows Mobile path instead shows a modal export dialog, then a
 * modal import form, and can start a web backup of the same folder. Localized text comes from
 * SetInterface and images from SetSkinInterface, both overrides of the base form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriviZo.SDK.Utility;
using MobileSyncGuide;
using SolvaVel.UILibrary.CustomControl;

namespace SolvaVel.UILibrary
{
    public class OneKeyForm : selmevio.ndWin32.GuiBaseForm
    {
        /// <summary>
        /// Holds the components created with it, such as btnExit; Dispose releases them when the
        /// form is disposed.
        /// </summary>
        private IContainer components;

        private selmevio.ndWin32.ndPictureButton btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// The four source-phone choices, each created and placed inside panel1.
        /// </summary>
        private DescribeButton btnWM2WM;
        private DescribeButton btnIphone2WM;
        private DescribeButton btnAndroid2WM;
        private DescribeButton btnS602WM;

        #region InitializeComponent
        /// <summary>
        /// Designer layout: the titles and empty descriptions set here are overwritten by
        /// SetInterface, and the button skins stay null until SetSkinInterface. Because each
        /// SetChildIndex(…, 0) call moves a control to the front, the call order leaves panel3
        /// frontmost, then btnExit, btn_close, btn_maximize and btn_minimize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneKeyForm));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat8 = new System.Drawing.StringFormat();
            this.btnExit = new selmevio.ndWin32.ndPictureButton(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnS602WM = new SolvaVel.UILibrary.CustomControl.DescribeButton();
            this.btnAndroid2WM = new SolvaVel.UILibrary.CustomControl.DescribeButton();
            this.btnWM2WM = new SolvaVel.UILibrary.CustomControl.DescribeButton();
            this.btnIphone2WM = new SolvaVel.UILibrary.CustomControl.DescribeButton();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(675, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(646, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(615, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("宋体", 9F);
            this.btnExit.Image = null;
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnExit.LabelText = "Exit";
            this.btnExit.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.LabelTextColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(639, 520);
            this.btnExit.MouseDownImage = null;
            this.btnExit.MouseHoverImage = null;
            this.btnExit.MouseLeaveImage = null;
            this.btnExit.Name = "btnExit";
            this.btnExit.ndAutoSize = false;
            this.btnExit.ndGuiPositionData = "20,9,20,9";
            this.btnExit.Size = new System.Drawing.Size(73, 26);
            this.btnExit.TabIndex = 113;
            this.btnExit.TabStop = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnS602WM);
            this.panel1.Controls.Add(this.btnAndroid2WM);
            this.panel1.Controls.Add(this.btnWM2WM);
            this.panel1.Controls.Add(this.btnIphone2WM);
            this.panel1.Location = new System.Drawing.Point(18, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 409);
            this.panel1.TabIndex = 118;
            // 
            // btnS602WM
            // 
            this.btnS602WM.Description = "";
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.btnS602WM.DescriptionAlign = stringFormat1;
            this.btnS602WM.DescriptionColor = System.Drawing.Color.DimGray;
            this.btnS602WM.DescriptionFont = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnS602WM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnS602WM.Location = new System.Drawing.Point(85, 285);
            this.btnS602WM.MenuVisible = true;
            this.btnS602WM.Name = "btnS602WM";
            this.btnS602WM.Size = new System.Drawing.Size(456, 56);
            this.btnS602WM.SkinImageReserveRect = new System.Windows.Forms.Padding(0);
            this.btnS602WM.SkinMouseDownImage = null;
            this.btnS602WM.SkinMouseHoverImage = null;
            this.btnS602WM.SkinNormalImage = null;
            this.btnS602WM.TabIndex = 119;
            this.btnS602WM.TitleColor = System.Drawing.Color.Black;
            this.btnS602WM.TitleImage = null;
            this.btnS602WM.TitleText = "#从Nokia转至本机";
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.btnS602WM.TitleTextAlign = stringFormat2;
            this.btnS602WM.Click += new System.EventHandler(this.btnS602WM_Click);
            // 
            // btnAndroid2WM
            // 
            this.btnAndroid2WM.Description = "";
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.btnAndroid2WM.DescriptionAlign = stringFormat3;
            this.btnAndroid2WM.DescriptionColor = System.Drawing.Color.DimGray;
            this.btnAndroid2WM.DescriptionFont = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnAndroid2WM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnAndroid2WM.Location = new System.Drawing.Point(79, 202);
            this.btnAndroid2WM.MenuVisible = true;
            this.btnAndroid2WM.Name = "btnAndroid2WM";
            this.btnAndroid2WM.Size = new System.Drawing.Size(456, 56);
            this.btnAndroid2WM.SkinImageReserveRect = new System.Windows.Forms.Padding(0);
            this.btnAndroid2WM.SkinMouseDownImage = null;
            this.btnAndroid2WM.SkinMouseHoverImage = null;
            this.btnAndroid2WM.SkinNormalImage = null;
            this.btnAndroid2WM.TabIndex = 118;
            this.btnAndroid2WM.TitleColor = System.Drawing.Color.Black;
            this.btnAndroid2WM.TitleImage = null;
            this.btnAndroid2WM.TitleText = "#从Android转至本机";
            stringFormat4.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat4.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.btnAndroid2WM.TitleTextAlign = stringFormat4;
            this.btnAndroid2WM.Click += new System.EventHandler(this.btnAndroid2WM_Click);
            // 
            // btnWM2WM
            // 
            this.btnWM2WM.Description = "";
            stringFormat5.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat5.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.btnWM2WM.DescriptionAlign = stringFormat5;
            this.btnWM2WM.DescriptionColor = System.Drawing.Color.DimGray;
            this.btnWM2WM.DescriptionFont = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnWM2WM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnWM2WM.Location = new System.Drawing.Point(82, 36);
            this.btnWM2WM.MenuVisible = true;
            this.btnWM2WM.Name = "btnWM2WM";
            this.btnWM2WM.Size = new System.Drawing.Size(456, 56);
            this.btnWM2WM.SkinImageReserveRect = new System.Windows.Forms.Padding(0);
            this.btnWM2WM.SkinMouseDownImage = null;
            this.btnWM2WM.SkinMouseHoverImage = null;
            this.btnWM2WM.SkinNormalImage = null;
            this.btnWM2WM.TabIndex = 117;
            this.btnWM2WM.TitleColor = System.Drawing.Color.Black;
            this.btnWM2WM.TitleImage = null;
            this.btnWM2WM.TitleText = "#从Mobile转至本机";
            stringFormat6.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat6.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.btnWM2WM.TitleTextAlign = stringFormat6;
            this.btnWM2WM.Click += new System.EventHandler(this.btnWM2WM_Click);
            // 
            // btnIphone2WM
            // 
            this.btnIphone2WM.Description = "";
            stringFormat7.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat7.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            this.btnIphone2WM.DescriptionAlign = stringFormat7;
            this.btnIphone2WM.DescriptionColor = System.Drawing.Color.DimGray;
            this.btnIphone2WM.DescriptionFont = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnIphone2WM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnIphone2WM.Location = new System.Drawing.Point(83, 119);
            this.btnIphone2WM.MenuVisible = true;
            this.btnIphone2WM.Name = "btnIphone2WM";
            this.btnIphone2WM.Size = new System.Drawing.Size(456, 56);
            this.btnIphone2WM.SkinImageReserveRect = new System.Windows.Forms.Padding(0);
            this.btnIphone2WM.SkinMouseDownImage = null;
            this.btnIphone2WM.SkinMouseHoverImage = null;
            this.btnIphone2WM.SkinNormalImage = null;
            this.btnIphone2WM.TabIndex = 116;
            this.btnIphone2WM.TitleColor = System.Drawing.Color.Black;
            this.btnIphone2WM.TitleImage = null;
            this.btnIphone2WM.TitleText = "#从iPhone转至本机";
            stringFormat8.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat8.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            stringFormat8.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat8.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat8.Trimming = System.Drawing.StringTrimming.Character;
            this.btnIphone2WM.TitleTextAlign = stringFormat8;
            this.btnIphone2WM.Click += new System.EventHandler(this.picbtnTransfer_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(33, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(652, 467);
            this.panel3.TabIndex = 120;
            // 
            // OneKeyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(724, 555);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnExit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1680, 1020);
            this.Name = "OneKeyForm";
            this.ndGuiBackground = global::SolvaVel.UILibrary.Properties.Resources.background_white_small;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Resize += new System.EventHandler(this.OneKeyForm_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructor
        /// <summary>
        /// SetButtonPropert must run after InitializeComponent, or the designer's 12pt black titles
        /// and 11pt DimGray descriptions would replace its styling.
        /// </summary>
        public OneKeyForm()
        {
            InitializeComponent();

            this.SetButtonPropert(btnIphone2WM);
            this.SetButtonPropert(btnWM2WM);
            this.SetButtonPropert(btnAndroid2WM);
            this.SetButtonPropert(btnS602WM);
        }

        /// <summary>
        /// Applies one shared look to a choice button: an 11pt bold dark-green title, a 9.5pt gray
        /// description and fixed padding and margin. New Font objects are created on every call, so
        /// the four buttons each get their own pair of fonts.
        /// </summary>
        private void SetButtonPropert(DescribeButton btn)
        {
            Font font = new Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            Color color = Color.DarkGreen;
            Font desFont = new Font("宋体", 9.5F);
            Color desColor = Color.Gray;

            btn.Font = font;
            btn.TitleColor = color;
            btn.DescriptionFont = desFont;
            btn.DescriptionColor = desColor;
            btn.Padding = new Padding(8, 10, 0, 10);
            btn.Margin = new Padding(10, 1, 0,20);
            // Replaces the designer's zero reserve with 20 on every side.
            btn.SkinImageReserveRect = new System.Windows.Forms.Padding(20, 20, 20, 20);
        }

        #endregion
        /// <summary>
        /// Pulls every caption from the resource singleton by key; each button gets a title key and
        /// an info key (Info1 iPhone, Info3 Mobile, Info4 Android, Info5 S60).
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();

            this.Text = selmevio.ndWin32.Resource.GetInstance().GetString("OneKeyTransfer");
            this.btnExit.LabelText = selmevio.ndWin32.Resource.GetInstance().GetString("Common.Button.Close");
            this.btnIphone2WM.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.RadioButton.IphoneToWM");
            this.btnIphone2WM.Description = selmevio.ndWin32.Resource.GetInstance().GetString("Lable.Info1");
            this.btnWM2WM.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.RadioButton.WMToWM");
            this.btnWM2WM.Description = selmevio.ndWin32.Resource.GetInstance().GetString("Lable.Info3");
            this.btnAndroid2WM.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.RadioButton.AndroidToWM");
            this.btnAndroid2WM.Description = selmevio.ndWin32.Resource.GetInstance().GetString("Lable.Info4");
            this.btnS602WM.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.RadioButton.S60ToWM");
            this.btnS602WM.Description = selmevio.ndWin32.Resource.GetInstance().GetString("Lable.Info5");
        }

        /// <summary>
        /// All four buttons share the "ClickMe" hover image and have no normal-state image, so only
        /// the title image marks each choice until the pointer is over it.
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();

            this.ndGuiBackground = ResourceDll.ResourceDll.GetInstance().GetImage("bgr_white");
            this.btnExit.MouseDownImage = ResourceDll.ResourceDll.GetInstance().GetImage("button_d");
            this.btnExit.MouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("button_h");
            this.btnExit.MouseLeaveImage = ResourceDll.ResourceDll.GetInstance().GetImage("button");

            this.btnIphone2WM.TitleImage = ResourceDll.ResourceDll.GetInstance().GetImage("iphone2wm");
            this.btnIphone2WM.SkinMouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("ClickMe");
            this.btnIphone2WM.SkinNormalImage = null;
            this.btnWM2WM.TitleImage = ResourceDll.ResourceDll.GetInstance().GetImage("wm2wm");
            this.btnWM2WM.SkinMouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("ClickMe");
            this.btnWM2WM.SkinNormalImage = null;
            this.btnAndroid2WM.TitleImage = ResourceDll.ResourceDll.GetInstance().GetImage("Android_to_wm");
            this.btnAndroid2WM.SkinMouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("ClickMe");
            this.btnAndroid2WM.SkinNormalImage = null;
            this.btnS602WM.TitleImage = ResourceDll.ResourceDll.GetInstance().GetImage("s602wm");
            this.btnS602WM.SkinMouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("ClickMe");
            this.btnS602WM.SkinNormalImage = null;
            // The background has just changed, so the window region is rebuilt from it at once;
            // the handler ignores its arguments, so nulls are accepted.
            this.OneKeyForm_Resize(null, null);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// iPhone path, wired to btnIphone2WM in InitializeComponent. Any exception is swallowed by
        /// the empty catch, so a failure simply ends the click with no message.
        /// </summary>
        private void picbtnTransfer_Click(object sender, EventArgs e)
        {
            // Default export folder; it is replaced only when the helper's clipboard reply has
            // exactly two fields.
            string exportFolder = WindowsComputer.ComputerFolder.Temp;
            // Builds the path from the current language code, e.g. code "en-US" gives
            // StartupPath\LangPack\en-US.lang.
            string langFile = System.Windows.Forms.Application.StartupPath + string.Format(@"\LangPack\{0}.lang", selmevio.ndWin32.Resource.GetInstance().CurrentLang);
            try
            {
                // A missing language pack falls back to the zh-CN pack, and that path is passed to
                // the helper.
                if (!System.IO.File.Exists(langFile))
                {
                    langFile = System.Windows.Forms.Application.StartupPath + @"\LangPack\zh-CN.lang";
                }

                // state stays empty, and so blocks the import step, unless the clipboard reply is
                // parsed.
                string state = "";
                string message = "";
                // The first argument tells the shared helper which source phone to export from;
                // the language file path follows it after a space, in quotes.
                PriviZo.SDK.Utility.Common.Run(System.Windows.Forms.Application.StartupPath + @"\Export\TransferProxy.exe", "iphone \"" + langFile + "\"",ref message);

                // The clipboard serves as the reply channel from the helper process, so it is read
                // only after Run returns.
                if (string.IsNullOrEmpty(message) && Clipboard.GetDataObject()!=null)
                {
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string strF = iData.GetData(DataFormats.Text).ToString();
                        // The reply must split into exactly two parts, e.g. "D:\out|success" gives
                        // folder "D:\out" and state "success". A reply with no '|' or with extra
                        // '|' characters is ignored, keeping the temp folder and an empty state.
                        string[] f = strF.Split('|');
                        if (f.Length == 2)
                        {
                            exportFolder = f[0];
                            state = f[1];
                        }
                        // Once text is present, the clipboard is cleared whether or not the reply
                        // parsed, so a stale reply cannot be read by a later click.
                        Clipboard.SetDataObject("", true);
                    }
                }

                // The comparison is exact and case-sensitive, so only the literal "success"
                // continues.
                if (state == "success" && !string.IsNullOrEmpty(exportFolder))
                {
                    // OpenForms is copied with ToList first because closing a form removes it from
                    // that collection during the loop. The type check is exact, so subclasses of
                    // MobileImportForm are left open.
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType() == typeof(MobileImportForm))
                        {
                            f.Close();
                        }
                    }


                    // Uses the two-argument constructor, unlike the Mobile path, which also passes
                    // a device serial and true.
                    MobileImportForm importForm = new MobileImportForm(exportFolder, langFile);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the window's shape from the background bitmap whenever the size changes.
        /// </summary>
        private void OneKeyForm_Resize(object sender, EventArgs e)
        {
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }

        /// <summary>
        /// Windows Mobile path: a modal export dialog, then a modal import form, then an optional
        /// web backup. Exceptions are swallowed by the empty catch.
        /// </summary>
        private void btnWM2WM_Click(object sender, EventArgs e)
        {
            string exportFolder = WindowsComputer.ComputerFolder.Temp;
            string langFile = System.Windows.Forms.Application.StartupPath + string.Format(@"\LangPack\{0}.lang", selmevio.ndWin32.Resource.GetInstance().CurrentLang);
            try
            {
                // A null serial is turned into an empty string before it reaches the export
                // dialog.
                string sn = WindowsMobile.DeviceInformation.Serial;
                if (string.IsNullOrEmpty(sn))
                {
                    sn = string.Empty;
                }
                if (!System.IO.File.Exists(langFile))
                {
                    langFile = System.Windows.Forms.Application.StartupPath + @"\LangPack\zh-CN.lang";
                }

                // exportFolder is passed by reference, so the folder picked in the dialog replaces
                // the temp default. Import goes ahead only on OK with a non-empty folder.
                if (DialogResult.OK == MobileSyncGuide.MobileExportForm.ShowDialog(ref exportFolder, langFile, MyResourceDLL.GetImage("background_white_small"),
                    MyResourceDLL.GetImage("button_d"),
                    MyResourceDLL.GetImage("button_h"),
                    MyResourceDLL.GetImage("button"),true,sn) && !string.IsNullOrEmpty(exportFolder))
                {
                    // The serial is read again here rather than reusing sn, so this value goes
                    // through no null-to-empty conversion.
                    string deviceSN = WindowsMobile.DeviceInformation.Serial;

                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType() == typeof(MobileImportForm))
                        {
                            ((MobileImportForm)f).Close();
                        }
                    }


                    // This overload takes the device serial and true, and the form is shown
                    // modally below.
                    MobileImportForm importForm = new MobileImportForm(exportFolder, langFile,deviceSN,true);

                    if (DialogResult.OK == importForm.ShowDialog())
                    {
                        if (importForm.chkUpdateNet.Checked)//备份到网络
                        {
                            // The backup form is shown non-modally, then asked to upload the same
                            // folder the import just used.
                            WebBackup.WebBackupForm webBackupForm = new WebBackup.WebBackupForm(true);
                            webBackupForm.Show();
                            webBackupForm.BackupToNet(exportFolder);
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as the iPhone path, with the "android" keyword passed to the helper.
        /// </summary>
        private void btnAndroid2WM_Click(object sender, EventArgs e)
        {
            string exportFolder = WindowsComputer.ComputerFolder.Temp;
            string langFile = System.Windows.Forms.Application.StartupPath + string.Format(@"\LangPack\{0}.lang", selmevio.ndWin32.Resource.GetInstance().CurrentLang);
            try
            {
                if (!System.IO.File.Exists(langFile))
                {
                    langFile = System.Windows.Forms.Application.StartupPath + @"\LangPack\zh-CN.lang";
                }

                string state = "";
                string message = "";
                // The platform keyword comes first, followed by a space and the quoted language
                // file path.
                PriviZo.SDK.Utility.Common.Run(System.Windows.Forms.Application.StartupPath + @"\Export\TransferProxy.exe", "android \"" + langFile + "\"", ref message);

                if (string.IsNullOrEmpty(message) && Clipboard.GetDataObject() != null)
                {
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string strF = iData.GetData(DataFormats.Text).ToString();
                        string[] f = strF.Split('|');
                        if (f.Length == 2)
                        {
                            exportFolder = f[0];
                            state = f[1];
                        }
                        Clipboard.SetDataObject("", true);
                    }
                }

                if (state == "success" && !string.IsNullOrEmpty(exportFolder))
                {
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType() == typeof(MobileImportForm))
                        {
                            f.Close();
                        }
                    }


                    MobileImportForm importForm = new MobileImportForm(exportFolder, langFile);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as the iPhone path, with the "symbian" keyword for the S60 choice.
        /// </summary>
        private void btnS602WM_Click(object sender, EventArgs e)
        {
            string exportFolder = WindowsComputer.ComputerFolder.Temp;
            string langFile = System.Windows.Forms.Application.StartupPath + string.Format(@"\LangPack\{0}.lang", selmevio.ndWin32.Resource.GetInstance().CurrentLang);
            try
            {
                if (!System.IO.File.Exists(langFile))
                {
                    langFile = System.Windows.Forms.Application.StartupPath + @"\LangPack\zh-CN.lang";
                }

                string state = "";
                string message = "";
                // The path is quoted so that spaces in StartupPath reach the helper as one
                // argument.
                PriviZo.SDK.Utility.Common.Run(System.Windows.Forms.Application.StartupPath + @"\Export\TransferProxy.exe", "symbian \"" + langFile + "\"", ref message);

                if (string.IsNullOrEmpty(message) && Clipboard.GetDataObject() != null)
                {
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string strF = iData.GetData(DataFormats.Text).ToString();
                        string[] f = strF.Split('|');
                        if (f.Length == 2)
                        {
                            exportFolder = f[0];
                            state = f[1];
                        }
                        Clipboard.SetDataObject("", true);
                    }
                }

                if (state == "success" && !string.IsNullOrEmpty(exportFolder))
                {
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType() == typeof(MobileImportForm))
                        {
                            f.Close();
                        }
                    }


                    MobileImportForm importForm = new MobileImportForm(exportFolder, langFile);
                }

            }
            catch
            {
            }
        }

    }
}
