/*
 * Tests moving a contact from an old phone folder onto the connected phone through the phone-check
 * and one-key screens. Each test gets a new instance. The constructor builds the old phone inside
 * the connected phone's folder and sets SOLVAVEL_OLD_PHONE, and Dispose removes both. OldPhoneIs
 * changes which kind of phone the screens detect. Import presses OK in the import window a
 * transfer opens, and PhoneContacts counts the contact files that arrive.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>Moving an old phone's data (the folder SOLVAVEL_OLD_PHONE names, one contact) onto the connected phone.</summary>
    public class TransferTests : IDisposable
    {
        private readonly PhoneFolder phone = new PhoneFolder("Serial=NEW1");
        private readonly string old;

        public TransferTests()
        {
            old = Path.Combine(phone.Root, "old");
            Directory.CreateDirectory(Path.Combine(old, ".phone", "contacts"));
            File.WriteAllLines(Path.Combine(old, ".phone", "contacts", "1.txt"), new[] { "FILEAS=Carol", "MOBILE_TELEPHONE_NUMBER=13900000003" });
            Environment.SetEnvironmentVariable("SOLVAVEL_OLD_PHONE", old);
        }

        private void OldPhoneIs(string type)
        {
            File.WriteAllLines(Path.Combine(old, ".phone", "device.txt"), new[] { "Type=" + type });
        }

        private int PhoneContacts()
        {
            string contacts = Path.Combine(phone.Root, ".phone", "contacts");
            // A phone that has never received contacts has no contacts folder, which counts as 0.
            return Directory.Exists(contacts) ? Directory.GetFiles(contacts, "*.txt").Length : 0;
        }

        /// <summary>Presses Import in the import window the transfer opened.</summary>
        private static void Import()
        {
            // Single fails when no import window is open or more than one is, so each transfer
            // must leave exactly one.
            Form import = Application.OpenForms.Cast<Form>().Single(f => f is MobileSyncGuide.MobileImportForm);
            Ui.Get<Button>(import, "btnOK").PerformClick();
        }

        [Fact]
        public void PhoneCheckShowsTheOldPhonePluggedInTransfersItOnOkAndOpensOneKeyOnManual()
        {
            var form = new PhoneCheckForm();
            form.Show();
            Assert.Equal("Please connect the old phone.", Ui.Get<Label>(form, "lblInsertPhone").Text);
            // Before any device file exists, OK finds no phone and says so in a message box.
            Assert.Equal(new[] { "No phone was found." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnOK_Click", Ui.Get<Control>(form, "btnOK"), EventArgs.Empty)));
            OldPhoneIs("android");
            // Pumps messages for a second so the form's timers can pick up the new device file.
            Ui.Wait(1000);
            Assert.Equal(DriverDetchor.DriverType.android_adb, Ui.Field<DriverDetchor.DriverType>(form, "currentType"));
            Assert.Equal("Move the data to this phone now?", Ui.Get<Label>(form, "lblInsertPhone").Text);

            new MobileSyncGuide.MobileImportForm(old, null);
            Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
            Import();
            Assert.Contains("FILEAS=Carol", File.ReadAllLines(Directory.GetFiles(Path.Combine(phone.Root, ".phone", "contacts")).Single()));

            Ui.Call(form, "btnManual_Click", null, EventArgs.Empty);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is OneKeyForm);
        }

        [Fact]
        public void OneKeyTransfersFromEachKindOfPhone()
        {
            var form = new OneKeyForm();
            form.Show();
            OldPhoneIs("iphone");
            Ui.Call(form, "picbtnTransfer_Click", null, EventArgs.Empty);
            // Each kind of old phone has its own button, and every pass must add exactly one
            // contact.
            foreach (var transfer in new[] { new { Type = "iphone", Button = "picbtnTransfer_Click" }, new { Type = "android", Button = "btnAndroid2WM_Click" }, new { Type = "symbian", Button = "btnS602WM_Click" } })
            {
                OldPhoneIs(transfer.Type);
                int before = PhoneContacts();
                Ui.Call(form, transfer.Button, null, EventArgs.Empty);
                Import();
                Assert.Equal(before + 1, PhoneContacts());
            }

            OldPhoneIs("wm");
            // The WM transfer opens the import window modally. Its OK is queued with BeginInvoke
            // so it runs inside that modal loop, and returning None stops Answering from closing
            // the window; any other dialog gets OK.
            Ui.Answering(d =>
            {
                if (d is MobileSyncGuide.MobileImportForm)
                    d.BeginInvoke((Action)(() => Ui.Get<Button>(d, "btnOK").PerformClick()));
                return d is MobileSyncGuide.MobileImportForm ? DialogResult.None : DialogResult.OK;
            }, () => Ui.Call(form, "btnWM2WM_Click", null, EventArgs.Empty));
            // Four is the count after the three loop transfers and the WM transfer.
            Assert.Equal(4, PhoneContacts());
        }

        public void Dispose()
        {
            phone.Dispose();
            // Clears the variable so later tests don't find this test's old phone.
            Environment.SetEnvironmentVariable("SOLVAVEL_OLD_PHONE", null);
        }
    }
}
