/*
 * Tests for moving contacts out of and back into a phone through private handlers on the contact
 * form. Each test builds a phone folder with two contact files, or an empty one, opens a
 * ContactForm, calls its handlers by name with Ui.Call, and answers each dialog it raises with
 * Ui.Answering. Round trips export from a filled phone, then import into an empty one and compare
 * the sorted contact strings read from the ContactCache singleton. That cache, the
 * SOLVAVEL_OUTLOOK environment variable and temporary files are shared process state; each test
 * deletes the files it creates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvaVel.UILibrary.UIForm;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class ContactTransferTests
    {
        /// <summary>
        /// The contacts folder is created even for an empty phone, so the import side has somewhere
        /// to write. With contacts, file 1 has a mobile number, a company name containing a comma,
        /// home and work addresses and a fax number. File 2 has a non-ASCII name, only a home
        /// number and a BODY line, so its mobile number is empty.
        /// </summary>
        private static PhoneFolder Phone(bool withContacts)
        {
            var phone = new PhoneFolder("Subscriber=1", "SimSlots=5");
            string folder = Path.Combine(phone.Root, ".phone", "contacts");
            Directory.CreateDirectory(folder);
            if (withContacts)
            {
                File.WriteAllLines(Path.Combine(folder, "1.txt"), new[] { "FILEAS=Zhang San", "MOBILE_TELEPHONE_NUMBER=13800138000", "COMPANY_NAME=Acme, Inc", "EMAIL1_ADDRESS=zs@example.com",
                    "HOME_ADDRESS=1 Home St", "HOME_ADDRESS_STREET=1 Home St", "WORK_ADDRESS=2 Office Rd", "WORK_ADDRESS_STREET=2 Office Rd", "BUSINESS_FAX_NUMBER=010555" });
                File.WriteAllLines(Path.Combine(folder, "2.txt"), new[] { "FILEAS=王小明", "HOME_TELEPHONE_NUMBER=02112345678", "BODY=notes" });
            }
            return phone;
        }

        private static string[] Contacts(ContactForm form)
        {
            // Reads the ContactCache singleton rather than the form's controls. Each contact
            // becomes FileAs|Mobile|Home, and the result is sorted so the order of the cache does
            // not matter. For example, contact 1 yields its name followed by |13800138000| and an
            // empty home field.
            return WindowsComputer.ContactCache.Instance.Contacts.Values.Select(c => c.FileAs + "|" + c.MobileTelephoneNumber + "|" + c.HomeTelephoneNumber).OrderBy(s => s).ToArray();
        }

        /// <summary>Exports every contact with the given export method into file, then imports it into an empty phone.</summary>
        private static string[] RoundTrip(string export, string file, Action<ContactForm> import)
        {
            string[] before;
            using (var phone = Phone(true))
            {
                var form = new ContactForm();
                form.Show();
                before = Contacts(form);
                // Every dialog the export opens is answered by Ui.File with the target path.
                // Disposing the first phone before building the second means the import starts
                // from an empty contacts folder.
                Ui.Answering(d => Ui.File(d, file), () => Ui.Call(form, export));
            }
            using (var phone = Phone(false))
            {
                var form = new ContactForm();
                form.Show();
                // Import dialogs are answered OK. The comparison is against the snapshot taken
                // from the filled phone before the export.
                Ui.Answering(DialogResult.OK, () => import(form));
                Assert.Equal(before, Contacts(form));
                return before;
            }
        }

        [Fact]
        public void XmlRoundTrip()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".XML");
            RoundTrip("ExportToXmlFile", file, form => Ui.Call(form, "ImportXmlFile", file));
            File.Delete(file);
        }

        [Fact]
        public void CsvRoundTrip()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            RoundTrip("ExportToCSV", file, form => Ui.Call(form, "ImportCSV", file));
            // The cache still holds the imported contacts after RoundTrip returns. This confirms
            // the company name's comma did not split the CSV field.
            Assert.Equal("Acme, Inc", WindowsComputer.ContactCache.Instance.Contacts.Values.Single(c => c.FileAs == "Zhang San").CompanyName);
            File.Delete(file);
        }

        [Fact]
        public void ExcelRoundTrip()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            RoundTrip("ExportToExcel", file, form => Ui.Call(form, "ImportExcel", file));
            File.Delete(file);
        }

        [Fact]
        public void VCardRoundTrip()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string[] before;
            using (var phone = Phone(true))
            {
                var form = new ContactForm();
                form.Show();
                before = Contacts(form);
                // The vCard export writes straight into the given folder without a file dialog.
                // The test then passes the .vcf paths it finds there to the import.
                Ui.Call(form, "ExportToVcard", folder, true);
            }
            using (var phone = Phone(false))
            {
                var form = new ContactForm();
                form.Show();
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ImportFromvCard", Directory.GetFiles(folder, "*.vcf").ToList()));
                Assert.Equal(before, Contacts(form));
                var zhang = WindowsComputer.ContactCache.Instance.Contacts.Values.Single(c => c.FileAs == "Zhang San");
                // Checks that the home street, work street and fax number from contact 1 survive
                // the vCard trip. The work street comes back as BusinessAddressStreet.
                Assert.Equal(new[] { "1 Home St", "2 Office Rd", "010555" }, new[] { zhang.HomeAddressStreet, zhang.BusinessAddressStreet, zhang.BusinessFaxNumber });
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OutlookRoundTrip()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Points the Outlook export and import at a temporary folder. The finally block clears
            // the variable and deletes the folder.
            Environment.SetEnvironmentVariable("SOLVAVEL_OUTLOOK", folder);
            try
            {
                RoundTrip("ExportToOutlook", folder, form => Ui.Call(form, "ImportFormOutlook"));
                // One .txt file per exported contact.
                Assert.Equal(2, Directory.GetFiles(folder, "*.txt").Length);

                // Both clash with the Outlook contacts now: Update, done the same for all, gives each Outlook contact the phone's details.
                using (var phone = Phone(true))
                {
                    var form = new ContactForm();
                    form.Show();
                    // Appending "9" to every mobile number, and saving each contact with Edit,
                    // makes both phone contacts differ from their Outlook copies. Contact 2's
                    // empty mobile number becomes just "9".
                    foreach (var c in WindowsComputer.ContactCache.Instance.Contacts.Values.ToList())
                    {
                        c.MobileTelephoneNumber = c.MobileTelephoneNumber + "9";
                        WindowsMobile.Contact.Edit(c);
                    }
                    // Dialogs other than ContactConflict get OK. In the conflict dialog the test
                    // picks Update, ticks the apply-to-all box, selects the first listed contact
                    // and presses OK itself. It returns None because the dialog closes through its
                    // own handler.
                    Ui.Answering(dialog =>
                    {
                        if (!(dialog is ContactConflict))
                            return DialogResult.OK;
                        Ui.Get<RadioButton>(dialog, "rbUpdateContact").Checked = true;
                        Ui.Get<CheckBox>(dialog, "chkConflict").Checked = true;
                        Ui.Get<ListView>(dialog, "lvwContactList").Items[0].Selected = true;
                        Ui.Call(dialog, "btnOk_Click", null, EventArgs.Empty);
                        return DialogResult.None;
                    }, () => Ui.Call(form, "ExportToOutlook"));
                    string[] outlook = Directory.GetFiles(folder, "*.txt").Select(File.ReadAllText).ToArray();
                    Assert.Equal(2, outlook.Length);
                    // Contact 1's Outlook copy now carries the edited number 13800138000 plus 9.
                    Assert.Single(outlook, t => t.Contains("MOBILE_TELEPHONE_NUMBER=138001380009"));
                    Assert.Single(outlook, t => t.Contains("王小明") && t.Contains("MOBILE_TELEPHONE_NUMBER=9"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SOLVAVEL_OUTLOOK", null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ClashesAreAddedReplacedOrSkippedAndExactDuplicatesSkipped()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".XML");
            using (var phone = Phone(true))
            {
                var form = new ContactForm();
                form.Show();
                // Exports the unchanged contacts first. The same file then clashes with the edited
                // contacts below.
                Ui.Answering(d => Ui.File(d, file), () => Ui.Call(form, "ExportToXmlFile"));
                foreach (var c in WindowsComputer.ContactCache.Instance.Contacts.Values.ToList())
                {
                    c.MobileTelephoneNumber = c.MobileTelephoneNumber + "9";
                    WindowsMobile.Contact.Edit(c);
                }

                // The conflict dialog is shown once per clash and takes the next answer from this
                // queue. Contact 1 gets Update and contact 2 gets rbBreak.
                var choices = new Queue<string>(new[] { "rbUpdateContact", "rbBreak" });
                Func<Form, DialogResult> answer = dialog =>
                {
                    if (!(dialog is ContactConflict))
                        return DialogResult.OK;
                    Ui.Get<RadioButton>(dialog, choices.Dequeue()).Checked = true;
                    ListView list = Ui.Get<ListView>(dialog, "lvwContactList");
                    // The selection is guarded because the list may be empty.
                    if (list.Items.Count > 0)
                        list.Items[0].Selected = true;
                    Ui.Call(dialog, "btnOk_Click", null, EventArgs.Empty);
                    return DialogResult.None;
                };
                Ui.Answering(answer, () => Ui.Call(form, "ImportXmlFile", file));
                // Update restored contact 1's exported mobile number, while contact 2 kept the
                // edited "9".
                Assert.Equal(new[] { "Zhang San|13800138000|", "王小明|9|02112345678" }, Contacts(form));

                // A second import of the same file, with every dialog answered OK, still leaves
                // two contacts.
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ImportXmlFile", file));
                Assert.Equal(2, Contacts(form).Length);

                // In the SIM view, Update replaces the SIM entry and leaves the phone's contacts.
                string sim = Path.Combine(phone.Root, ".phone", "sim.txt");
                // A single tab-separated SIM entry with the same name as contact 1.
                File.WriteAllLines(sim, new[] { "2\tZhang San\t10086" });
                // Reloads the SIM cache so the form sees the new entry before the Sim node is
                // selected.
                WindowsComputer.ContactSIMCache.Instance.Refresh();
                Ui.Get<PriviZo.Windows.Controls.ndTreeView>(form, "ndTreeCategory").Nodes["Contact"].ChildNodes["Sim"].Select();
                choices = new Queue<string>(new[] { "rbUpdateContact" });
                Ui.Answering(answer, () => Ui.Call(form, "ImportXmlFile", file));
                // The SIM line now ends with the number exported for contact 1, and its old number
                // is gone.
                Assert.Single(File.ReadAllLines(sim), l => l.EndsWith("\tZhang San\t13800138000"));
                Assert.DoesNotContain(File.ReadAllLines(sim), l => l.Contains("10086"));
                Assert.Equal(2, Contacts(form).Length);
            }
            File.Delete(file);
        }
    }
}
