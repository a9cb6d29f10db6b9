/*
 * Tests drive the backup reminder, the backup chooser and the restore screen over a throwaway
 * phone folder whose device has serial B1. The constructor points SOLVAVEL_DATA at a "pc" folder
 * inside it, so everything the computer side writes stays in the phone folder. Each test opens
 * real forms, reaches controls by name through Ui.Get, calls their private handlers through
 * Ui.Call and answers modal dialogs through Ui.Answering. Dispose deletes the folder and clears
 * the variable; this works because xUnit makes a new instance, and so a new folder, for each test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvaVel.UILibrary.UIForm;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>The backup reminder and the backup and restore screens over a phone with serial B1.</summary>
    public class BackupTests : IDisposable
    {
        private readonly PhoneFolder phone = new PhoneFolder("Serial=B1");

        public BackupTests()
        {
            // The variable must be set before any form is built, since the forms read the data
            // folder when they open.
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", Path.Combine(phone.Root, "pc"));
        }

        [Fact]
        public void TheReminderKeepsDontRemindAndCheckBackuNotifyAnswersFromBackupXml()
        {
            var reminder = new BackUpNotifitionForm();
            reminder.Show();
            // Ticking "don't remind" and then cancelling must dispose the reminder and keep the
            // choice: a second, fresh reminder starts with the box already ticked.
            Ui.Get<CheckBox>(reminder, "chkNotify").Checked = true;
            Ui.Call(reminder, "btnCancel_Click", null, EventArgs.Empty);
            Assert.True(reminder.IsDisposed);
            Assert.True(Ui.Get<CheckBox>(new BackUpNotifitionForm(), "chkNotify").Checked);

            // The record of the last backup is kept per phone, in a folder under
            // ComputerFolder.Imei that is named after the serial B1.
            string folder = Path.Combine(WindowsComputer.ComputerFolder.Imei, "B1");
            Directory.CreateDirectory(folder);
            // The folder exists but holds no Backup.xml, and that case counts as a backup being
            // due.
            Assert.True(BackUpNotifitionForm.CheckBackuNotify());
            // A backup eight days old is due and one a day old is not, so the threshold lies
            // between these two ages.
            foreach (var backup in new[] { new { Days = 8, Due = true }, new { Days = 1, Due = false } })
            {
                var table = new DataTable("Backup");
                table.Columns.Add("LastBackupDate");
                // The date is written with the current culture's ToString, so the reader has to
                // parse it with the same culture.
                table.Rows.Add(DateTime.Now.AddDays(-backup.Days).ToString());
                table.WriteXml(Path.Combine(folder, "Backup.xml"));
                Assert.Equal(backup.Due, BackUpNotifitionForm.CheckBackuNotify());
            }
        }

        [Fact]
        public void BackupOpensTheChooserAndEachChoiceOpensItsScreen()
        {
            // A local web server serves the "server" folder, so the two network choices can open a
            // screen that reaches the backup server.
            using (new WebServer(Path.Combine(phone.Root, "server")))
                foreach (var choice in new[] { new { Name = "BackupToLocal", Screen = typeof(OneClickBackup) }, new { Name = "RestoreFromLocal", Screen = typeof(RestoreForm) },
                    new { Name = "BackupToNet", Screen = typeof(WebBackup.WebBackupForm) }, new { Name = "RestoreFromNet", Screen = typeof(WebBackup.WebBackupForm) } })
                {
                    // The chooser is modal, so the choice and the OK click are queued with
                    // BeginInvoke and run once its message loop is going; returning None leaves
                    // the dialog open until OK closes it.
                    Ui.Answering(d =>
                    {
                        d.BeginInvoke((Action)(() =>
                        {
                            Ui.Get<RadioButton>(d, "rdo" + choice.Name).Checked = true;
                            Ui.Call(d, "btnOK_Click", null, EventArgs.Empty);
                        }));
                        return DialogResult.None;
                    }, () => Ui.Call(new BackUpNotifitionForm(), "btnBackup_Click", null, EventArgs.Empty));
                    // Single fails when no form, or more than one form, of the expected type is
                    // open. Closing the screen keeps the next choice's check unambiguous.
                    Form screen = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == choice.Screen);
                    screen.Close();
                }
        }

        [Fact]
        public void RestoreListsAChosenBackupAndRestoresTheTickedEntries()
        {
            // Two copies of one backup: the chooser deletes one and imports the other.
            string kept = Path.Combine(RestoreForm.BackupFolder, "phone-2026.12.01-1.0.xml");
            string other = Path.Combine(RestoreForm.BackupFolder, "phone-2026.11.01-1.0.xml");
            var backup = new DataSet();
            DataTable contacts = backup.Tables.Add("Contact");
            contacts.Columns.Add("FileAs");
            contacts.Columns.Add("MobileTelephoneNumber");
            contacts.Rows.Add("Alice", "13800000001");
            contacts.Rows.Add("Bob", "13800000002");
            DataTable sms = backup.Tables.Add("SMS");
            foreach (string column in new[] { "Address", "Body", "Time", "Folder" })
                sms.Columns.Add(column);
            // The time is in the sortable "s" form, which is the same form
            // ShortMessageService.Restore writes, so the line checked below comes back unchanged.
            sms.Rows.Add("13800000001", "See you", "2026-12-01T18:00:00", "Inbox");
            DataTable calls = backup.Tables.Add("CallLog");
            foreach (string column in new[] { "Number", "Direction", "Time" })
                calls.Columns.Add(column);
            calls.Rows.Add("13800000002", "out", "2026-12-01T09:30:00");
            backup.WriteXml(kept);
            File.Copy(kept, other);

            var form = new RestoreForm();
            form.Show();
            Ui.Answering(d =>
            {
                d.BeginInvoke((Action)(() =>
                {
                    ListView backups = Ui.Get<ListView>(d, "lvwList");
                    // Items carry their full file path in Tag. After the delete only the kept file
                    // is listed, so item 0 is the one imported.
                    backups.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == other).Selected = true;
                    Ui.Call(d, "btnDelete_Click", null, EventArgs.Empty);
                    backups.Items[0].Selected = true;
                    Ui.Call(d, "btnImport_Click", null, EventArgs.Empty);
                }));
                return DialogResult.None;
            }, () => Ui.Call(form, "llblOpenFile_LinkClicked", null, null));
            Assert.False(File.Exists(other));

            ListView listed = Ui.Get<ListView>(form, "lvContact");
            Assert.Equal(new[] { "Alice 13800000001", "Bob 13800000002" }, listed.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Unticking Bob leaves Alice as the only contact restored to the phone.
            listed.Items[1].Checked = false;
            Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnRestore_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "Alice" }, WindowsComputer.ContactCache.Instance.Contacts.Values.Select(c => c.FileAs));
            Assert.Equal("Inbox\t13800000001\t2026-12-01T18:00:00\tSee you", File.ReadAllLines(Path.Combine(phone.Root, ".phone", "messages.txt")).Single());
            // Only the direction and the number are checked; the time in the rest of the line is
            // not compared.
            Assert.StartsWith("out\t13800000002", File.ReadAllLines(Path.Combine(phone.Root, ".phone", "calllog.txt")).Single());
        }

        public void Dispose()
        {
            phone.Dispose();
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", null);
        }
    }
}
