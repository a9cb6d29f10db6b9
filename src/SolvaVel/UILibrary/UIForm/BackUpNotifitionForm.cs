/*
 * Shows a small backup reminder in the bottom-right corner of the primary screen's working area.
 * It fades in when loaded, and the timer then closes it after about ten seconds. The "don't
 * remind" checkbox starts from WindowsComputer.Config.IsNotBackupNotify and is written back
 * whenever the form closes. Choosing backup closes the reminder and opens BackupAndRestoreForm as
 * a dialog; the option picked there decides which backup or restore form opens, and an already
 * open form of that type is reused. CheckBackuNotify decides from the device's Backup.xml whether
 * a reminder is due.
 */
using System;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using WindowsComputer;
using WindowsMobile;
using System.Drawing;
using System.Threading;
using System.Data;
using System.IO;
namespace SolvaVel.UILibrary.UIForm
{
    public partial class BackUpNotifitionForm : GuiBaseForm
    {
        /// <summary>
        /// Seconds waited so far by timer_Tick. It is never reset, so only a first tick runs the
        /// wait loop.
        /// </summary>
        private int timeCount = 0;
        public BackUpNotifitionForm()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            // The checkbox shows the saved setting, and BackUpNotifitionForm_FormClosing saves it
            // back.
            this.chkNotify.Checked = WindowsComputer.Config.IsNotBackupNotify;
            Load += new EventHandler(BackUpNotifitionForm_Load);
        }

        /// <summary>
        /// Fades the form in on the UI thread. Opacity starts at 0.01 and rises by 0.01 every 10
        /// ms, about 99 steps. DoEvents keeps messages flowing, and the IsDisposed check ends the
        /// loop if the form closed meanwhile.
        /// </summary>
        private void BackUpNotifitionForm_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            // The close button stays disabled until the fade-in finishes.
            btn_close.Enabled = false;
            this.Opacity = 0.01;
            this.Show();
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Width - Width, screen.Height - Height);
            btn_close.Enabled = false;
            while (this.Opacity < 1d)
            {
                if (this.IsDisposed) { return; }
                this.Opacity = this.Opacity + 0.01;
                Thread.Sleep(10);
                Application.DoEvents();
            }
            this.Opacity = 1d;
            btn_close.Enabled = true;
            Application.DoEvents();
            // The timer starts only at full opacity, so the countdown begins after the fade-in.
            timer.Start();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings.
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();
            this.btnBackup.LabelText = MyResource.GetString("Backup");
            this.btnCancel.LabelText = MyResource.GetString("Common.Button.Cancel");
            this.chkNotify.Text = MyResource.GetString("Backup.CheckIsNoNotify");
            this.lblNotifition.Text = MyResource.GetString("Backup.NotifyLabelText");
            this.Text = MyResource.GetString("Backup.Notify");
        
        }

        /// <summary>
        /// Gives both buttons the same three state images.
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            btnBackup.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnBackup.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnBackup.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnCancel.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnCancel.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnCancel.MouseLeaveImage = MyResourceDLL.GetImage("button");
        }

        /// <summary>
        /// Sleeps ten times for 1000 ms each, pumping messages between sleeps, so the first tick
        /// takes about ten seconds. It then lowers opacity once, by 0.001, and closes the form.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            while (timeCount < 10)
            {
                Thread.Sleep(1000);
                timeCount++;
                Application.DoEvents();
            }
            if (this.Opacity > 0d)
            {
                if (this.IsDisposed) { return; }
                this.Opacity = this.Opacity - 0.001;
                Thread.Sleep(10);
                Application.DoEvents();
            }

            this.Close();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            Form frm=null;

            // The timer is stopped first so timer_Tick does not run again while the modal chooser
            // is open.
            timer.Stop();
            this.Close();
            Application.DoEvents();
            BackupAndRestoreForm backupform = new BackupAndRestoreForm();
            if (DialogResult.OK == backupform.ShowDialog())
            {
                // The name is lowercased and matched against four keys. A name that matches none
                // leaves frm null, which OpenForm ignores, but the statistics are still posted.
                string name = backupform.FormName.ToLower();
                if (!string.IsNullOrEmpty(name))
                {
                    switch (name)
                    {
                        case "backuptolocal":
                            frm = new OneClickBackup();
                            break;
                        case "restorefromlocal":
                            frm = new RestoreForm();
                            break;
                        case "backuptonet":
                            frm = new WebBackup.WebBackupForm(false);
                            break;
                        case "restorefromnet":
                            frm = new WebBackup.WebBackupForm(true);
                            break;
                    }
                    //发送统计信息
                    WindowsComputer.Stat.PostCheckData(backupform.FormName);
                    this.OpenForm(frm);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the checkbox on every close path: cancel, backup, the close button or the timer.
        /// </summary>
        private void BackUpNotifitionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowsComputer.Config.IsNotBackupNotify = chkNotify.Checked;
        }

        /// <summary>
        /// Keeps one instance per form type. If any open form has frm's runtime type, that form is
        /// restored from minimized, activated and flashed, and frm is not shown. Exceptions from
        /// Show are written to the console.
        /// </summary>
        private void OpenForm(Form frm)
        {
            if (frm == null)
                return;
            foreach (Form openedfrm in Application.OpenForms)
            {
                if (openedfrm.GetType() == frm.GetType())
                {
                    if (openedfrm.WindowState == FormWindowState.Minimized)
                    {
                        openedfrm.WindowState = FormWindowState.Normal;
                    }
                    openedfrm.Activate();
                    WindowsComputer.Window.FlashWindowEx(openedfrm.Handle, 3);
                    return;
                }
            }
            try
            {
                frm.Show();
            }
            catch (Exception er)
            {
                Console.WriteLine(er.ToString());
            }
        }

        /// <summary>
        /// Returns true when a reminder is due. That is the case when no folder under
        /// ComputerFolder.Imei is named after the filtered device serial, or that folder has no
        /// Backup.xml.
        /// </summary>
        public static bool CheckBackuNotify()
        {
            bool b = false;
            string path =string.Empty;
            DirectoryInfo di = new DirectoryInfo(ComputerFolder.Imei);
            foreach (DirectoryInfo d in di.GetDirectories())
            {
                if (d.Name == DeviceInformation.FilterNumber(DeviceInformation.Serial))
                {
                    path = d.FullName + "\\Backup.xml";
                    if (File.Exists(path))
                        b = true;
                    break;
                }
            }
            if (b)
            {
                DataTable dt = new DataTable("Backup");
               dt.Columns.Add("LastBackupDate");
               dt.ReadXml(path);
               // Only the first row's LastBackupDate is used.
               DateTime dtLast=Convert.ToDateTime(dt.Rows[0]["LastBackupDate"]);
               DateTime dtnow = DateTime.Now;
               TimeSpan span = dtnow.Subtract(dtLast);
               // 604800 seconds is seven days. A last backup eight days ago gives 691200 seconds,
               // so the method returns true.
               if (span.TotalSeconds > 604800d)
                   return true;
               else
                   return false; 
            }
            else return true;
        }
    }
}
