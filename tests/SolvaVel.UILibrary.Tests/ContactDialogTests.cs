/*
 * Tests exercise the contact dialogs over a phone folder seeded with two contact files of
 * KEY=VALUE lines: 1.txt holds Zhang San with a mobile number and an email, and 2.txt holds Li Si
 * with only a home number. A contact file is named by its OID, so a newly added contact becomes
 * 3.txt, one above the highest. Assertions read these files back, and Ui.Answering hands back the
 * messages a dialog showed, which the tests compare.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class ContactDialogTests
    {
        /// <summary>
        /// Each test builds its own seeded folder and disposes of it through using, so no test sees
        /// another's edits.
        /// </summary>
        private static PhoneFolder Phone()
        {
            var phone = new PhoneFolder();
            Directory.CreateDirectory(Path.Combine(phone.Root, ".phone", "contacts"));
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "1.txt"), new[] { "FILEAS=Zhang San", "MOBILE_TELEPHONE_NUMBER=13800138000", "EMAIL1_ADDRESS=zs@example.com" });
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "2.txt"), new[] { "FILEAS=Li Si", "HOME_TELEPHONE_NUMBER=02112345678" });
            return phone;
        }

        /// <summary>
        /// The raw file text is returned, and Contains checks on it do not depend on the order of
        /// its lines.
        /// </summary>
        private static string Contact(PhoneFolder phone, int oid)
        {
            return File.ReadAllText(Path.Combine(phone.Root, ".phone", "contacts", oid + ".txt"));
        }

        [Fact]
        public void ContactListFormSetsThePictureAsTheChosenContactsPhoto()
        {
            using (var phone = Phone())
            {
                string picture = Path.Combine(phone.Root, "pic.png");
                using (var image = new System.Drawing.Bitmap(200, 100))
                    image.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
                var form = new ContactListForm(picture);
                form.Show();
                var list = Ui.Get<ListView>(form, "lvwContactList");
                // The number column must take 62% of the list's client width, rounded by
                // Convert.ToInt32: for example, a width of 300 gives 186.
                Assert.Equal(Convert.ToInt32(list.ClientRectangle.Width * 0.62), list.Columns["MobileTelephoneNumber"].Width);
                // Pressing OK with no contact chosen shows this prompt and nothing else.
                Assert.Equal(new[] { "Please choose the contact whose photo this picture becomes." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ndBtnOk_Click", null, EventArgs.Empty)));

                Ui.Get<ListView>(form, "lvwContactList").Items.Cast<ListViewItem>().First(i => i.Text == "Li Si").Selected = true;
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ndBtnOk_Click", null, EventArgs.Empty));
                // The picture is stored as 2.jpg, under Li Si's OID, even though the source file
                // is a PNG.
                Assert.True(File.Exists(Path.Combine(phone.Root, ".phone", "contacts", "2.jpg")));
            }
        }

        [Fact]
        public void SaveAsContactAddsTheNumberAsksBeforeReplacingAndRefusesAnEmptyName()
        {
            using (var phone = Phone())
            {
                var form = new SaveAsContact("13512345678");
                form.Show();
                Assert.Equal(new[] { "The name cannot be empty." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSave_Click", null, EventArgs.Empty)));
                Ui.Get<ComboBox>(form, "txtName").Text = "Wang Wu";
                Ui.Call(form, "btnSave_Click", null, EventArgs.Empty);
                // The new contact takes OID 3, the next after the two seeded ones.
                Assert.Contains("MOBILE_TELEPHONE_NUMBER=13512345678", Contact(phone, 3));

                var existing = new SaveAsContact("13611112222");
                existing.Show();
                // SelectedValue 1 picks Zhang San by OID. He already has a mobile number, so
                // saving asks before replacing it, and answering Yes overwrites that number.
                Ui.Get<ComboBox>(existing, "txtName").SelectedValue = 1;
                Assert.Equal(new[] { "This contact already has a number in that slot. Replace it?" },
                    Ui.Answering(DialogResult.Yes, () => Ui.Call(existing, "btnSave_Click", null, EventArgs.Empty)));
                Assert.Contains("MOBILE_TELEPHONE_NUMBER=13611112222", Contact(phone, 1));
            }
        }

        [Fact]
        public void SelectRecipientsListsContactsWithEmailAndSelectAddsThem()
        {
            using (var phone = Phone())
            {
                var form = new SelectRecipientsForm();
                form.Show();
                ListView list = Ui.Get<ListView>(form, "lstRecipients");
                // Only Zhang San has EMAIL1_ADDRESS, so Li Si is not listed.
                Assert.Equal(new[] { "Zhang San" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[0].Selected = true;
                Ui.Call(form, "btnSelect_Click", null, EventArgs.Empty);
                Assert.Equal("\"Zhang San\"<zs@example.com>", form.Recipients);
            }
        }

        [Fact]
        public void OlderDialogsAddAndEditThroughTheContactManager()
        {
            using (var phone = Phone())
            {
                var manager = solvaVel.PhoneData.ContactManager.GetContactManagerInstantiation();
                var add = new UIForm.AddContact(ref manager, "13700137000");
                add.Show();
                Ui.Get<TextBox>(add, "txtFileAs").Text = "Mom";
                Ui.Call(add, "btnSave_Click", null, EventArgs.Empty);
                Assert.Contains("MOBILE_TELEPHONE_NUMBER=13700137000", Contact(phone, 3));

                // Index 1 of the ContactManager list is Li Si, OID 2, even after Mom is added as
                // OID 3.
                var edit = new UIForm.AddContact(ref manager, 1);
                edit.Show();
                Assert.Equal("Li Si", Ui.Get<TextBox>(edit, "txtFileAs").Text);
                Ui.Get<TextBox>(edit, "txtCompanyName").Text = "Acme";
                Ui.Call(edit, "btnSave_Click", null, EventArgs.Empty);
                Assert.Contains("COMPANY_NAME=Acme", Contact(phone, 2));

                // With Platform=Symbian in device.txt, the ContactManager indexer returns a
                // SymbianContact, and the Symbian dialog edits index 0, Zhang San.
                File.AppendAllLines(Path.Combine(phone.Root, ".phone", "device.txt"), new[] { "Platform=Symbian" });
                var symbian = new UIForm.SymbianAddOrEditContact(ref manager, 0);
                symbian.Show();
                var grid = Ui.Get<DataGridView>(symbian, "gridFields");
                Assert.Equal("Zhang San", grid.Rows[0].Cells[1].Value);
                // The test relies on row 2 of the field grid being the home number.
                grid.Rows[2].Cells[1].Value = "010-1234";
                Ui.Call(symbian, "btnSave_Click", null, EventArgs.Empty);
                Assert.Contains("HOME_TELEPHONE_NUMBER=010-1234", Contact(phone, 1));
            }
        }

        [Fact]
        public void TheOlderSimDialogTakesTheFirstFreeSlotAndReportsAFullSim()
        {
            // The SIM has two slots. Slot 2 is taken by the line written to sim.txt (slot, name
            // and number separated by tabs), so index -1, a new entry, must go into slot 1. A
            // second new entry then finds no free slot and reports the SIM as full.
            using (var phone = new PhoneFolder("Subscriber=1", "SimSlots=2"))
            {
                File.WriteAllLines(Path.Combine(phone.Root, ".phone", "sim.txt"), new[] { "2\tOffice\t02188888888" });
                var manager = new solvaVel.PhoneData.SIMDataManager();
                var form = new UIForm.EditSIMContactForm(ref manager, -1);
                form.Show();
                Ui.Get<TextBox>(form, "textBoxName").Text = "Mom";
                Ui.Get<TextBox>(form, "textBoxAddress").Text = "13700137000";
                Ui.Call(form, "btnSave_Click", null, EventArgs.Empty);
                Assert.Contains("1\tMom\t13700137000", File.ReadAllText(Path.Combine(phone.Root, ".phone", "sim.txt")));

                var full = new UIForm.EditSIMContactForm(ref manager, -1);
                full.Show();
                Assert.Equal(new[] { "The SIM card is full." }, Ui.Answering(DialogResult.OK, () => Ui.Call(full, "btnSave_Click", null, EventArgs.Empty)));
            }
        }
    }
}
