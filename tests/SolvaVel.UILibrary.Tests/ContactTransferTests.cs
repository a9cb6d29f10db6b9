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
        private static PhoneFolder Phone(bool withContacts)
        {
            var phone = new PhoneFolder("Subscriber=1", "SimSlots=5");
            string folder = Path.Combine(phone.Root, ".phone", "contacts");
            Directory.CreateDirectory(folder);
            if (withContacts)
            {
                File.WriteAllLines(Path.Combine(folder, "1.txt"), new[] { "FILEAS=Zhang San", "MOBILE_TELEPHONE_NUMBER=13800138000", "COMPANY_NAME=Acme", "EMAIL1_ADDRESS=zs@example.com" });
                File.WriteAllLines(Path.Combine(folder, "2.txt"), new[] { "FILEAS=王小明", "HOME_TELEPHONE_NUMBER=02112345678", "BODY=notes" });
            }
            return phone;
        }

        private static string[] Contacts(ContactForm form)
        {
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
                Ui.Answering(d => Ui.File(d, file), () => Ui.Call(form, export));
            }
            using (var phone = Phone(false))
            {
                var form = new ContactForm();
                form.Show();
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
                Ui.Call(form, "ExportToVcard", folder, true);
            }
            using (var phone = Phone(false))
            {
                var form = new ContactForm();
                form.Show();
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ImportFromvCard", Directory.GetFiles(folder, "*.vcf").ToList()));
                Assert.Equal(before, Contacts(form));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OutlookRoundTrip()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("SOLVAVEL_OUTLOOK", folder);
            try
            {
                RoundTrip("ExportToOutlook", folder, form => Ui.Call(form, "ImportFormOutlook"));
                Assert.Equal(2, Directory.GetFiles(folder, "*.txt").Length);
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
                Ui.Answering(d => Ui.File(d, file), () => Ui.Call(form, "ExportToXmlFile"));
                foreach (var c in WindowsComputer.ContactCache.Instance.Contacts.Values.ToList())
                {
                    c.MobileTelephoneNumber = c.MobileTelephoneNumber + "9";
                    WindowsMobile.Contact.Edit(c);
                }

                var choices = new Queue<string>(new[] { "rbUpdateContact", "rbBreak" });
                Ui.Answering(dialog =>
                {
                    if (!(dialog is ContactConflict))
                        return DialogResult.OK;
                    Ui.Get<RadioButton>(dialog, choices.Dequeue()).Checked = true;
                    ListView list = Ui.Get<ListView>(dialog, "lvwContactList");
                    if (list.Items.Count > 0)
                        list.Items[0].Selected = true;
                    Ui.Call(dialog, "btnOk_Click", null, EventArgs.Empty);
                    return DialogResult.None;
                }, () => Ui.Call(form, "ImportXmlFile", file));
                Assert.Equal(new[] { "Zhang San|13800138000|", "王小明|9|02112345678" }, Contacts(form));

                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ImportXmlFile", file));
                Assert.Equal(2, Contacts(form).Length);
            }
            File.Delete(file);
        }
    }
}
