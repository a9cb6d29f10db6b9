using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

using solvaVel;
using solvaVel.PhoneData;
using selmevio.ndiPhone;

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// restore form
    /// </summary>
    public partial class RestoreForm : selmevio.ndWin32.GuiBaseForm
    {
        /// <summary>
        /// Sets the picture box positions and the empty contact, SMS and call log lists before
        /// InitializeComponent, so they exist before the designer code runs.
        /// </summary>
        public RestoreForm()
        {
            ContactPBLocation = new System.Drawing.Point(45, 100);
            calllogPBLocation = new System.Drawing.Point(45, 189);
            smPBLocation = new System.Drawing.Point(45, 270);

            listOfContact = new List<Contact>();
            smsList = new List<ShortMessageService>();
            callLogList = new List<CallLog>();

            InitializeComponent();

            // 若连接的手机不是基于PPC或WM操作系统，则不能恢复通话记录
            if (WatcherDllImport.GetCurrentConnectDevice() == DeviceType.DeviceType_P2P) {
				this.chkCalllog.Checked = false;
				this.chkCalllog.Enabled = false;
            }
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_small");
        }

        private void EnableControl(System.Windows.Forms.Control control, bool isEnable)
        {
            control.Enabled = isEnable;
        }

        private CheckState GetCheckBoxState(CheckBox chkControl)
        {
            return chkControl.CheckState;
        }

        private void RestoreSMSFolder(System.Data.DataTable dt, ref int index, byte[] ParentFolderID, MapiFolders folder)
        {

        }

        #region Switch控制

        /// <summary>
        /// The control and flag arguments are ignored; this always disables llblOpenFile. The
        /// signature only has to match the delegate it is passed to.
        /// </summary>
        private void DisableOpenFileLinkCallback(System.Windows.Forms.Control control, bool isEnable)
        {
            this.EnableControl(this.llblOpenFile, false);
        }

        private bool PartRestoreContactCallback()
        {
            return this.PartRestoreContact();
        }

        /// <summary>
        /// These callbacks ignore their arguments and always read the form's own controls, so each
        /// fits a delegate shape while staying tied to one fixed check box or list view.
        /// </summary>
        private CheckState GetContactCheckStateCallback(CheckBox checkBox)
        {
            return this.GetCheckBoxState(this.chkContact);
        }

        private int[] GetContactCheckedTagsCallback(System.Windows.Forms.ListView listView)
        {
            return this.GetCheckListViewItemTag(this.lvContact);
        }

        private void AddContactDataCallback()
        {
            this.AddContactDataToControl();
        }

        private void AddSmsDataCallback()
        {
            this.AddSmsDataToControl();
        }

        private void AddCallDataCallback()
        {
            this.AddCallDataToControl();
        }

        private bool PartRestoreSmsCallback()
        {
            return this.PartRestoreSMS();
        }

        private CheckState GetSmsCheckStateCallback(CheckBox checkBox)
        {
            return this.GetCheckBoxState(this.chkSms);
        }

        private int[] GetSmsCheckedTagsCallback(System.Windows.Forms.ListView listView)
        {
            return this.GetCheckListViewItemTag(this.lvSMS);
        }

        private bool PartRestoreCalllogCallback()
        {
            return this.PartRestoreCalllog();
        }

        private CheckState GetCalllogCheckStateCallback(CheckBox checkBox)
        {
            return this.GetCheckBoxState(this.chkCalllog);
        }

        private int[] GetCalllogCheckedTagsCallback(System.Windows.Forms.ListView listView)
        {
            return this.GetCheckListViewItemTag(this.lvCalllog);
        }

        #endregion

    }
}
