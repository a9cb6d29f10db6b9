using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class ContactDialogTests
    {
        private static PhoneFolder Phone()
        {
            var phone = new PhoneFolder();
            Directory.CreateDirectory(Path.Combine(phone.Root, ".phone", "contacts"));
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "1.txt"), new[] { "FILEAS=Zhang San", "MOBILE_TELEPHONE_NUMBER=13800138000", "EMAIL1_ADDRESS=zs@example.com" });
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "2.txt"), new[] { "FILEAS=Li Si", "HOME_TELEPHONE_NUMBER=02112345678" });
            return phone;
        }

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
                Assert.Equal(new[] { "Please choose the contact whose photo this picture becomes." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ndBtnOk_Click", null, EventArgs.Empty)));

                Ui.Get<ListView>(form, "lvwContactList").Items.Cast<ListViewItem>().First(i => i.Text == "Li Si").Selected = true;
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "ndBtnOk_Click", null, EventArgs.Empty));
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
                Assert.Contains("MOBILE_TELEPHONE_NUMBER=13512345678", Contact(phone, 3));

                var existing = new SaveAsContact("13611112222");
                existing.Show();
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
                Assert.Equal(new[] { "Zhang San" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[0].Selected = true;
                Ui.Call(form, "btnSelect_Click", null, EventArgs.Empty);
                Assert.Equal("\"Zhang San\"<zs@example.com>", form.Recipients);
            }
        }
    }
}
