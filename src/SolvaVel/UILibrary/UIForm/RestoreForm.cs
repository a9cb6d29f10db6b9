/*
 * Loads a backup of the phone's contacts, messages and call log from an XML file in the phone's
 * backup folder, shows each kind as a ticked list, and puts the ticked entries of each ticked kind
 * back on the phone. LoadBackup fills listOfContact, smsList and callLogList, and Fill tags every
 * list item with its index in those lists; the restore steps read the ticked tags back and index
 * the same lists, so lists and list views must be filled together. The Restore button runs
 * contacts, messages and call log in that order through the callback methods, which read fixed
 * controls.
 */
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
        /// Neither argument is read: the open-file link is always the one disabled.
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
        /// Like each Get...Callback below, the control passed in is not read; the one the method is
        /// named for is used instead.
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

        /// <summary>The folder the phone's backups are kept in on this computer: Backup\&lt;serial&gt; in the data folder.</summary>
        internal static string BackupFolder
        {
            get
            {
                string folder = System.IO.Path.Combine(System.IO.Path.Combine(PriviZo.SDK.Utility.Folder.DataFolder, "Backup"), WindowsMobile.DeviceInformation.FilterNumber(WindowsMobile.DeviceInformation.Serial));
                // CreateDirectory does nothing when the folder exists, so each read makes sure it
                // is there and the caller can list it at once.
                System.IO.Directory.CreateDirectory(folder);
                return folder;
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>Chooses one of the phone's backups and lists what it holds.</summary>
        private void llblOpenFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only .xml files directly in the backup folder are offered.
            RestoreSelectForm select = new RestoreSelectForm(new List<string>(System.IO.Directory.GetFiles(BackupFolder, "*.xml")));
            // A cancelled dialog leaves the loaded backup as it was.
            if (select.ShowDialog(this) == DialogResult.OK)
                this.LoadBackup(select.FileName);
        }

        /// <summary>
        /// Reads a backup: a DataSet's XML with the tables Contact (a column per ContactItem field,
        /// e.g. FileAs, MobileTelephoneNumber), SMS (Address, Body, Time, Folder) and CallLog
        /// (Number, Direction, Time); a table may be missing.
        /// </summary>
        private void LoadBackup(string file)
        {
            DataSet backup = new DataSet();
            // ReadXml infers tables and columns from the file, so the backup's own table set
            // decides which kinds show up.
            backup.ReadXml(file);
            // All three lists are emptied even when a table is missing, so a kind absent from this
            // backup shows as an empty list rather than data from the last one.
            listOfContact.Clear();
            smsList.Clear();
            callLogList.Clear();
            foreach (DataRow row in Rows(backup, "Contact"))
            {
                WindowsMobile.ContactItem item = new WindowsMobile.ContactItem();
                // Columns are matched to ContactItem properties by exact name; a column with no
                // such property is ignored, and a matching property must accept a string, since
                // every value is passed as one.
                foreach (DataColumn column in row.Table.Columns)
                    if (typeof(WindowsMobile.ContactItem).GetProperty(column.ColumnName) != null)
                        typeof(WindowsMobile.ContactItem).GetProperty(column.ColumnName).SetValue(item, row[column].ToString(), null);
                listOfContact.Add(new Contact(item));
            }
            // Address, Body, Time and Folder must all be columns once the SMS table exists; Time
            // goes through Convert.ToDateTime with the current culture, and Folder is parsed
            // case-sensitively as a MapiFolders name or number.
            foreach (DataRow row in Rows(backup, "SMS"))
                smsList.Add(new ShortMessageService { Address = row["Address"].ToString(), Body = row["Body"].ToString(), Time = System.Convert.ToDateTime(row["Time"]), Folder = (MapiFolders)System.Enum.Parse(typeof(MapiFolders), row["Folder"].ToString()) });
            // Number, Direction and Time must all be columns; Direction is kept as text.
            foreach (DataRow row in Rows(backup, "CallLog"))
                callLogList.Add(new CallLog { Number = row["Number"].ToString(), Direction = row["Direction"].ToString(), Time = System.Convert.ToDateTime(row["Time"]) });
            // The list views are refilled last, so their tags match the lists just loaded.
            this.AddContactDataCallback();
            this.AddSmsDataCallback();
            this.AddCallDataCallback();
        }

        private static DataRowCollection Rows(DataSet backup, string table)
        {
            // A missing table gives the rows of a new empty table, so the loops above run zero
            // times.
            return backup.Tables.Contains(table) ? backup.Tables[table].Rows : new DataTable().Rows;
        }

        /// <summary>Lists the entries, all ticked, each tagged with its place in its list.</summary>
        private static void Fill(System.Windows.Forms.ListView list, IEnumerable<string> texts)
        {
            list.Items.Clear();
            foreach (string text in texts)
                list.Items.Add(new ListViewItem(text) { Tag = list.Items.Count, Checked = true });
        }

        private void AddContactDataToControl()
        {
            // Each contact shows as its FileAs and mobile number, separated by a space.
            Fill(lvContact, listOfContact.ConvertAll(c => c.Item.FileAs + " " + c.Item.MobileTelephoneNumber));
        }

        private void AddSmsDataToControl()
        {
            Fill(lvSMS, smsList.ConvertAll(m => m.Address + ": " + m.Body));
        }

        private void AddCallDataToControl()
        {
            // The time shows in DateTime's default format for the current culture.
            Fill(lvCalllog, callLogList.ConvertAll(c => c.Direction + " " + c.Number + " " + c.Time));
        }

        private int[] GetCheckListViewItemTag(System.Windows.Forms.ListView listView)
        {
            List<int> tags = new List<int>();
            // Tags come in list order and unticked items are left out, so with nothing ticked the
            // array is empty and nothing is restored.
            foreach (ListViewItem item in listView.CheckedItems)
                tags.Add((int)item.Tag);
            return tags.ToArray();
        }

        /// <summary>Puts the ticked contacts back on the phone, when contacts are to be restored.</summary>
        private bool PartRestoreContact()
        {
            // Only a fully checked box counts; an unchecked or indeterminate one skips contacts
            // and returns false, while true comes back even when no entry was ticked.
            if (this.GetContactCheckStateCallback(chkContact) != CheckState.Checked)
                return false;
            foreach (int tag in this.GetContactCheckedTagsCallback(lvContact))
                WindowsMobile.Contact.Add(listOfContact[tag].Item);
            return true;
        }

        private bool PartRestoreSMS()
        {
            // Same rule as for contacts: only a fully checked box restores messages.
            if (this.GetSmsCheckStateCallback(chkSms) != CheckState.Checked)
                return false;
            foreach (int tag in this.GetSmsCheckedTagsCallback(lvSMS))
                smsList[tag].Restore();
            return true;
        }

        private bool PartRestoreCalllog()
        {
            // Same rule again; on a P2P connection this box is always unchecked.
            if (this.GetCalllogCheckStateCallback(chkCalllog) != CheckState.Checked)
                return false;
            foreach (int tag in this.GetCalllogCheckedTagsCallback(lvCalllog))
                callLogList[tag].Restore();
            return true;
        }

        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            // The three results are not read: each kind is restored or skipped on its own, and the
            // finished message shows in every case, also when no backup was loaded.
            this.PartRestoreContactCallback();
            this.PartRestoreSmsCallback();
            this.PartRestoreCalllogCallback();
            MessageBox.Show(this, MyResource.GetString("Restore.Message.Finished"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
