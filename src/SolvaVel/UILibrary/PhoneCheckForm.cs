/*
 * Lets the user start a phone data transfer. It works out which kind of connected phone to use and
 * shows a matching picture and prompt, then on confirm runs the export for that kind and opens the
 * import form with the resulting backup path. The constructor shows an MSG_X instance, subscribes
 * to its OnDriverDetch event and feeds the phones it already lists through ProcessPhoneType, so
 * both paths end in frmMsg_OnDriverDetch, the only place that sets currentType. btnOK_Click reads
 * currentType: the android, iphoneauto and symbian exports run TransferProxy.exe and read their
 * result back as path|status text on the clipboard, while the wm path uses MobileExportForm
 * directly. The manual button, and a click on the phone picture when no phone type is known, open
 * a OneKeyForm or bring an open one forward.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DriverDetchor;
using MobileSyncGuide;
using selmevio.ndWin32;
using PriviZo.SDK.Utility;
using ResourceDll;
using WebBackup;
using WindowsComputer;
using System.Collections.Generic;
using System.Linq;

namespace SolvaVel.UILibrary
{
    public partial class PhoneCheckForm : GuiBaseForm
    {
        /// <summary>
        /// Shown by the constructor and kept for the form's lifetime; its OnDriverDetch event is
        /// what updates the phone type while this form is open.
        /// </summary>
        MSG_X frmMsg = new MSG_X();

        /// <summary>
        /// The phone kind chosen for the transfer. It starts as unkn and is set only in
        /// frmMsg_OnDriverDetch, which stores android_winusb as android_adb, so btnOK_Click only
        /// ever sees unkn, android_adb, ios_usbmux, sym or wm.
        /// </summary>
        DriverType currentType = DriverDetchor.DriverType.unkn;
        public PhoneCheckForm()
        {
            InitializeComponent();

            // The handler is attached before the current phone list is read, and that list goes
            // through the same handler via ProcessPhoneType, so the picture and prompt already
            // reflect phones that were present when the form opened.
            this.frmMsg.Show();
            this.frmMsg.OnDriverDetch += new DriverDetchor.DoDriverDetchHandler(this.frmMsg_OnDriverDetch);

            List<DriverInfo> phoneDrivers = MSG_X.GetAllPhones();
            ProcessPhoneType(phoneDrivers);
            #region sqlite dll

            // Export is the same folder that holds TransferProxy.exe, which btnOK_Click runs. The
            // SQLite library is placed there under its plain name, copied from the X86 build in
            // the startup folder.
            string curPath = Application.StartupPath + "\\Export";

            try
            {
                // Copies only when the target is missing, so an existing file is not overwritten.
                // Any copy failure, such as a missing source or no write access, is swallowed and
                // the form still opens.
                if (!File.Exists(curPath + "\\System.Data.SQLite.dll"))
                {
                    File.Copy(Application.StartupPath + "\\System.Data.SQLite.X86.dll", curPath + "\\System.Data.SQLite.dll");
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }

        protected override void SetSkinInterface()
        {
            // The base skin is applied first. Then the white background and the three button-state
            // images for both buttons are loaded by resource name.
            base.SetSkinInterface();
            this.ndGuiBackground = ResourceDll.ResourceDll.GetInstance().GetImage("background_white_small");
            this.btnManual.MouseDownImage = ResourceDll.ResourceDll.GetInstance().GetImage("button_d");
            this.btnManual.MouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("button_h");
            this.btnManual.MouseLeaveImage = ResourceDll.ResourceDll.GetInstance().GetImage("button");

            this.btnOK.MouseDownImage = ResourceDll.ResourceDll.GetInstance().GetImage("button_d");
            this.btnOK.MouseHoverImage = ResourceDll.ResourceDll.GetInstance().GetImage("button_h");
            this.btnOK.MouseLeaveImage = ResourceDll.ResourceDll.GetInstance().GetImage("button");

            this.picBoxBand.Image = ResourceDll.ResourceDll.GetInstance().GetImage("last");
            // Called directly with null arguments so the window region is rebuilt from the
            // background set just above; the handler ignores both arguments.
            this.PhoneCheckForm_Resize(null,null);
        }

        protected override void SetInterface()
        {
            base.SetInterface();

            // Replaces the designer's placeholder texts with localized strings looked up by key.
            this.lblSupport.Text = MyResource.GetString("DataTransport.Message.Support");
            this.btnManual.LabelText = MyResource.GetString("DataTransport.Button.Manual");
            this.btnOK.LabelText = MyResource.GetString("Browser.Button.Comfirm");
            this.Text = MyResource.GetString("DataTransport.Title");
        }

        private void PhoneCheckForm_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Maps a detected driver to the picture, the prompt and the currentType that btnOK_Click
        /// uses later. A null argument leaves everything unchanged. Each recognised type returns
        /// early. Any other type falls through to the question picture and the insert prompt, and
        /// currentType keeps whatever value it had before.
        /// </summary>
        private void frmMsg_OnDriverDetch(DriverInfo driInfo)
        {
            if (driInfo != null)
            {
                switch (driInfo.DriverType)
                {
                    // Both Android driver kinds share one transfer path, so both are stored as
                    // android_adb.
                    case DriverType.android_adb:
                    case DriverType.android_winusb:
                        this.currentType = DriverType.android_adb;
                        this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("android");
                        this.lblInsertPhone.Text = Resource.GetInstance().GetString("DataTransport.Message.Sure");
                        return;

                    case DriverType.ios_usbmux:
                        this.currentType = DriverType.ios_usbmux;
                        this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("iphone1");
                        this.lblInsertPhone.Text = Resource.GetInstance().GetString("DataTransport.Message.Sure");
                        return;

                    case DriverType.sym:
                        this.currentType = DriverType.sym;
                        this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("s60");
                        this.lblInsertPhone.Text = Resource.GetInstance().GetString("DataTransport.Message.Sure");
                        return;

                    case DriverType.wm:
                        this.currentType = DriverType.wm;
                        this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("wm");
                        this.lblInsertPhone.Text = Resource.GetInstance().GetString("DataTransport.Message.Sure");
                        return;
                }
                this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("question");
                this.lblInsertPhone.Text = Resource.GetInstance().GetString("DataTransport.Message.InsertPhone");
            }
        }

        /// <summary>
        /// Picks one driver from the list returned by MSG_X.GetAllPhones. An empty list, or a list
        /// with exactly one entry, shows the insert prompt and the question picture without
        /// touching currentType. With two or more entries the first is used unless its type is wm,
        /// in which case the second is used. For example, [wm, ios_usbmux] selects ios_usbmux and
        /// shows the iphone1 picture.
        /// </summary>
        private void ProcessPhoneType(List<DriverInfo> phoneDrivers)
        {
            if (phoneDrivers.Count > 0) 
            {
                if (phoneDrivers.Count == 1)
                {
                    this.lblInsertPhone.Text = MyResource.GetString("DataTransport.Message.InsertPhone");
                    this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("question");
                    return;
                }

                if (phoneDrivers[0].DriverType == DriverType.wm)
                {
                    frmMsg_OnDriverDetch(phoneDrivers[1]);
                }
                else
                {
                    frmMsg_OnDriverDetch(phoneDrivers[0]);
                }
                return;
            }
            this.lblInsertPhone.Text = MyResource.GetString("DataTransport.Message.InsertPhone");
            this.picBoxPhone.Image = ResourceDll.ResourceDll.GetInstance().GetImage("question");
        }

        
        /// <summary>
        /// Opens a OneKeyForm only when none is open. An instance is built first, and its type is
        /// compared with every open form. If one matches, that form is restored when minimized,
        /// then activated and flashed, and the instance built here is not shown. Otherwise the new
        /// instance is shown, and any exception from Show is swallowed.
        /// </summary>
        private void ShowForm()
        {
            OneKeyForm form1 = new OneKeyForm();  
            foreach (Form form2 in System.Windows.Forms.Application.OpenForms)
            {
                if (form2.GetType() == form1.GetType())
                {
                    if (form2.WindowState == FormWindowState.Minimized)
                    {
                        form2.WindowState = FormWindowState.Normal;
                    }
                    form2.Activate();
                    Window.FlashWindowEx(form2.Handle, 3);
                    return;
                }
            }
            try
            {
                form1.Show();
            }
            catch (Exception)
            {
            }
        }

        private void btnManual_Click(object sender, EventArgs e)
        {
            ShowForm();
        }

        /// <summary>
        /// The designer also wires this handler to picBoxPhone.Click, so sender tells the two
        /// apart. With no known phone type, a click on the picture opens OneKeyForm, while the
        /// button shows a no-phone message. With a known type it runs the export for that type and,
        /// on success, opens MobileImportForm with the backup path.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DriverType.unkn == this.currentType)
            {
                if (sender == this.picBoxPhone)
                {
                    this.ShowForm();
                    return;
                }
                MessageBox.Show(MyResource.GetString("DataTransport.Message.NoPhone"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The default backup location; the proxy result or MobileExportForm may replace it
                // before the import form is opened.
                string backupPath = ComputerFolder.Temp;
                // The language pack follows the current UI language, so a CurrentLang of en-US
                // gives StartupPath\LangPack\en-US.lang. If that file is missing, the zh-CN pack
                // is used instead. The chosen path is passed to the proxy and to the export and
                // import forms.
                string langPackPath = Application.StartupPath + string.Format("\\LangPack\\{0}.lang",selmevio.ndWin32.Resource.GetInstance().CurrentLang);
                if (!File.Exists(langPackPath))
                {
                    langPackPath = Application.StartupPath + @"\LangPack\zh-CN.lang";
                }
                switch (this.currentType)
                {
                    case DriverType.android_winusb:
                    case DriverType.android_adb:
                        {
                            {
                                string isSuccess = "";
                                try
                                {
                                    isSuccess = "";
                                    string exeOut = "";
                                    // Runs the export in TransferProxy.exe, passing a mode word
                                    // and the language pack path in quotes so that a path
                                    // containing spaces stays one argument. The result is read
                                    // from the clipboard only when exeOut comes back empty.
                                    Common.Run(Application.StartupPath + @"\Export\TransferProxy.exe", "android \"" + langPackPath + "\"", ref exeOut);
                                    if (string.IsNullOrEmpty(exeOut) && Clipboard.GetDataObject() != null)
                                    {
                                        IDataObject iData = Clipboard.GetDataObject();
                                        if (iData.GetDataPresent(DataFormats.Text))
                                        {
                                            string clipText = iData.GetData(DataFormats.Text).ToString();
                                            // The clipboard text must split on '|' into exactly
                                            // two parts, the path and then the status. For
                                            // example, D:\bak|success sets backupPath to D:\bak
                                            // and isSuccess to success. One part or three parts
                                            // leave backupPath at the temp folder and isSuccess
                                            // empty, so no import form is opened.
                                            string[] arrPath = clipText.Split('|');
                                            if (arrPath.Length == 2)
                                            {
                                                backupPath = arrPath[0];
                                                isSuccess = arrPath[1];
                                            }
                                            // Clears the clipboard after reading it, even when the
                                            // text did not split into two parts. Passing true
                                            // keeps the empty value on the clipboard after the
                                            // application exits.
                                            System.Windows.Forms.Clipboard.SetDataObject("", true);
                                        }
                                    }
                                    if (isSuccess == "success" && !string.IsNullOrEmpty(backupPath))
                                    {
                                        // OpenForms is copied with ToList before any form is
                                        // closed, because closing a form removes it from
                                        // OpenForms, and changing that collection while
                                        // enumerating it would throw.
                                        foreach (Form s in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                                        {
                                            if (s.GetType() == typeof(MobileImportForm))
                                            {
                                                s.Close();
                                            }
                                        }

                                        new MobileImportForm(backupPath, langPackPath);
                                    }
                                }
                                catch {
                                }
                                break;
                            }
                        }
                    case DriverDetchor.DriverType.ios_usbmux:
                        {
                            {
                                string isSuccess = "";
                                try
                                {
                                    isSuccess = "";
                                    string exeOut = "";
                                    // Uses the same clipboard handshake as the Android branch,
                                    // with the iphoneauto mode word.
                                    Common.Run(Application.StartupPath + @"\Export\TransferProxy.exe", "iphoneauto \"" + langPackPath + "\"", ref exeOut);
                                    if (string.IsNullOrEmpty(exeOut) && Clipboard.GetDataObject() != null)
                                    {
                                        IDataObject iData = Clipboard.GetDataObject();
                                        if (iData.GetDataPresent(DataFormats.Text))
                                        {
                                            string clipText = iData.GetData(DataFormats.Text).ToString();
                                            string[] arrPath = clipText.Split('|');
                                            if (arrPath.Length == 2)
                                            {
                                                backupPath = arrPath[0];
                                                isSuccess = arrPath[1];
                                            }
                                            System.Windows.Forms.Clipboard.SetDataObject("", true);
                                        }
                                    }
                                    if (isSuccess == "success" && !string.IsNullOrEmpty(backupPath))
                                    {
                                        foreach (Form s in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                                        {
                                            if (s.GetType() == typeof(MobileImportForm))
                                            {
                                                s.Close();
                                            }
                                        }

                                        new MobileImportForm(backupPath, langPackPath);
                                    }
                                }
                                catch {
                                }
                                break;
                            }
                        }
                    case DriverDetchor.DriverType.wm:
                        {
                            {
                                try
                                {
                                    // A null or empty serial becomes an empty string before it is
                                    // passed to MobileExportForm.
                                    string serial = WindowsMobile.DeviceInformation.Serial;
                                    if (string.IsNullOrEmpty(serial))
                                    {
                                        serial = "";
                                    }
                                    // MobileExportForm.ShowDialog may change backupPath through
                                    // ref. The import continues only when the dialog returns OK
                                    // and the path is not empty.
                                    if (DialogResult.OK == MobileExportForm.ShowDialog(ref backupPath, langPackPath, MyResourceDLL.GetImage("background_white_small"), MyResourceDLL.GetImage("button_d"), MyResourceDLL.GetImage("button_h"), MyResourceDLL.GetImage("button"), true, serial) && !string.IsNullOrEmpty(backupPath))
                                    {
                                        // The serial is read again here, after the export dialog
                                        // has closed, and handed to the modal import form.
                                        string serialno = WindowsMobile.DeviceInformation.Serial;
                                        foreach (Form s in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                                        {
                                            if (s.GetType() == typeof(MobileImportForm))
                                            {
                                                s.Close();
                                            }
                                        }
                                        MobileImportForm frm = new MobileImportForm(backupPath, langPackPath, serialno,true);
                                        // The import runs modally. Only an OK result with
                                        // chkUpdateNet checked starts an online backup of the same
                                        // backupPath through a shown WebBackupForm.
                                        if (DialogResult.OK == frm.ShowDialog())
                                        {
                                            bool isOK = false;

                                            isOK = frm.chkUpdateNet.Checked;

                                            if (isOK)
                                            {
                                                WebBackupForm wbf = new WebBackupForm(true);
                                                wbf.Show();
                                                wbf.BackupToNet(backupPath);
                                            }
                                        }
                                    }
                                }
                                catch {
                                }
                                break;
                            }
                        }
                    case DriverDetchor.DriverType.sym:
                        {
                            {
                                string isSuccess = "";
                                try
                                {
                                    isSuccess = "";
                                    string exeOut = "";
                                    // Symbian uses the symbian mode word with the same proxy call
                                    // and clipboard result handling.
                                    Common.Run(Application.StartupPath + @"\Export\TransferProxy.exe", "symbian \"" + langPackPath + "\"", ref exeOut);
                                    if (string.IsNullOrEmpty(exeOut) && Clipboard.GetDataObject() != null)
                                    {
                                        IDataObject iData = Clipboard.GetDataObject();
                                        if (iData.GetDataPresent(DataFormats.Text))
                                        {
                                            string clipText = iData.GetData(DataFormats.Text).ToString();
                                            string[] arrPath = clipText.Split('|');
                                            if (arrPath.Length == 2)
                                            {
                                                backupPath = arrPath[0];
                                                isSuccess = arrPath[1];
                                            }
                                            System.Windows.Forms.Clipboard.SetDataObject("", true);
                                        }
                                    }
                                    if (isSuccess == "success" && !string.IsNullOrEmpty(backupPath))
                                    {
                                        new MobileImportForm(backupPath, langPackPath);
                                    }
                                }
                                catch {
                                }
                                break;
                            }
                        }
                }
            }
        }

        private void PhoneCheckForm_Resize(object sender, EventArgs e)
        {
            // Rebuilds the window region from ndGuiBackground on every resize; SetSkinInterface
            // also calls this after it changes the background.
            BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }

        private void picBoxBand_Click(object sender, EventArgs e)
        {

        }

        
    }
}
