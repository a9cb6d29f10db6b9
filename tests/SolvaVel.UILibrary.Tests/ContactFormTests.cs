/*
 * Tests drive ContactForm by calling its private event handlers against a phone folder that
 * Phone() seeds before any form opens, so the form loads those files when it is shown. The helpers
 * read the list view's item texts in order, pick a tree node and set the list selection. Most
 * assertions check both what the list shows and what the form wrote back under .phone.
 * Ui.Answering supplies a result for each modal box that opens during an action and returns the
 * messages those boxes showed. Each test wraps the folder in using, and disposing it closes every
 * open form and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriviZo.Windows.Controls;
using SolvaVel.UILibrary.UIForm;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class ContactFormTests
    {
        /// <summary>A phone with three contacts (two in Friends), two SIM entries of five slots.</summary>
        private static PhoneFolder Phone()
        {
            // The add test expects SimSlots=3 to be the SIM capacity. Slots 1 and 3 are filled
            // below, so slot 2 is the only free one, and after one SIM add the card is full.
            var phone = new PhoneFolder("Serial=1", "Subscriber=460001234567890", "SimSlots=3");
            // PhoneFolder creates only .phone, so the contacts subfolder must exist before the
            // contact files are written into it.
            Directory.CreateDirectory(Path.Combine(phone.Root, ".phone", "contacts"));
            // Each contact's file name is its number, and the add tests expect the next new
            // contact at 4.txt. Each line is KEY=value.
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "1.txt"), new[] { "FILEAS=Zhang San", "MOBILE_TELEPHONE_NUMBER=13800138000", "CATEGORIES=Friends" });
            // The category is written here in lower case, yet the Friends node is expected to list
            // this contact, so the test relies on categories matching without regard to case.
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "2.txt"), new[] { "FILEAS=Li Si", "MOBILE_TELEPHONE_NUMBER=13900139000", "CATEGORIES=Work,friends" });
            // This contact has only a home number and no mobile one. The copy-to-SIM test expects
            // that home number to go onto the SIM, and the search test finds this name by the
            // initials "wxm".
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "3.txt"), new[] { "FILEAS=王小明", "HOME_TELEPHONE_NUMBER=02112345678" });
            // Each SIM line is slot, tab, name, tab, number.
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "sim.txt"), new[] { "1\tMom\t13700137000", "3\tOffice\t02188888888" });
            return phone;
        }

        /// <summary>
        /// Show lets the form's Load run, which fills the list and the tree before the test reads
        /// them.
        /// </summary>
        private static ContactForm Open()
        {
            var form = new ContactForm();
            form.Show();
            return form;
        }

        private static string[] Names(ContactForm form)
        {
            // The names come back in list order, so Assert.Equal also checks the order the form
            // loaded or filtered them in.
            return Ui.Get<ListView>(form, "lvwList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static void Choose(ContactForm form, string node)
        {
            // Looks under the Contact branch first and falls back to the Categories branch when
            // the Contact branch has no child with that key.
            var tree = Ui.Get<ndTreeView>(form, "ndTreeCategory");
            (tree.Nodes["Contact"].ChildNodes[node] ?? tree.Nodes["Categories"].ChildNodes[node]).Select();
        }

        private static void Select(ContactForm form, params string[] names)
        {
            // Sets Selected on every item, so items not named are deselected, and a call with no
            // names clears the selection.
            foreach (ListViewItem item in Ui.Get<ListView>(form, "lvwList").Items)
                item.Selected = names.Contains(item.Text);
        }

        private static string Read(PhoneFolder phone, string file)
        {
            string path = Path.Combine(phone.Root, ".phone", file);
            // A missing file reads as the empty string, so Contains and DoesNotContain checks
            // don't throw before the form has written it.
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        [Fact]
        public void BrowsesPhoneSimAndGroupAndShowsTheSelectedContact()
        {
            using (var phone = Phone())
            {
                var form = Open();
                // The list keeps the order of the contact files 1, 2, 3.
                Assert.Equal(new[] { "Zhang San", "Li Si", "王小明" }, Names(form));
                Select(form, "Li Si");
                // Selecting an item fills the detail labels from that contact.
                Assert.Equal("13900139000", Ui.Get<Control>(form, "labelMobileTelephoneNumber").Text);

                // The Sim node switches the list to the entries of sim.txt.
                Choose(form, "Sim");
                Assert.Equal(new[] { "Mom", "Office" }, Names(form));
                Choose(form, "Friends");
                // The contact whose categories read "Work,friends" appears under Friends.
                Assert.Equal(new[] { "Zhang San", "Li Si" }, Names(form));
            }
        }

        [Fact]
        public void SearchesByLettersInitialsAndTheIndexStrip()
        {
            using (var phone = Phone())
            {
                var form = Open();
                var search = Ui.Get<ndSearch>(form, "ndSearch");
                search.SearchText = "li s";
                // Setting SearchText alone does not filter, so the handler the search timer would
                // fire is called directly instead of waiting for it.
                Ui.Call(form, "ndSearch_TextChangedByTimer", search, EventArgs.Empty);
                Assert.Equal(new[] { "Li Si" }, Names(form));

                search.SearchText = "wxm";
                Ui.Call(form, "ndSearch_TextChangedByTimer", search, EventArgs.Empty);
                Assert.Equal(new[] { "王小明" }, Names(form));

                // Clicking the index strip runs with an image button whose Title is the letter Z.
                Ui.Call(form, "indexLabel_LabelClick", new CustomControl.NDImageButton { Title = "Z" }, EventArgs.Empty);
                // The wait lets the index filter take effect before the list is read.
                Ui.Wait(800);
                Assert.Equal(new[] { "Zhang San" }, Names(form));
            }
        }

        [Fact]
        public void AddsInlineOnThePhoneAndIntoAFreeSimSlotAndRefusesAFullSim()
        {
            using (var phone = Phone())
            {
                var form = Open();
                Ui.Get<Control>(form, "labelFileAs").Text = "Wang Wu";
                Ui.Get<Control>(form, "labelMobileTelephoneNumber").Text = "13600136000";
                // With no contact selected, Save creates a new contact from the detail fields.
                // Files 1 to 3 already exist, so the new one becomes 4.txt.
                Ui.Call(form, "tlsBtnSave_Click", null, EventArgs.Empty);
                Assert.Contains("FILEAS=Wang Wu", File.ReadAllText(Path.Combine(phone.Root, ".phone", "contacts", "4.txt")));
                Assert.Contains("Wang Wu", Names(form));

                Choose(form, "Sim");
                Ui.Get<Control>(form, "labelFileAs").Text = "Dad";
                Ui.Get<Control>(form, "labelMobileTelephoneNumber").Text = "13500135000";
                Ui.Call(form, "tlsBtnSave_Click", null, EventArgs.Empty);
                // Saving while the Sim node is chosen writes to the first free slot. With slots 1
                // and 3 taken, that is slot 2.
                Assert.Contains("2\tDad\t13500135000", Read(phone, "sim.txt"));

                Ui.Get<Control>(form, "labelFileAs").Text = "Aunt";
                Ui.Get<Control>(form, "labelMobileTelephoneNumber").Text = "13400134000";
                // Slots 1, 2 and 3 are now all used, so this save must show exactly one message
                // box, answered with OK, and write nothing.
                var messages = Ui.Answering(DialogResult.OK, () => Ui.Call(form, "tlsBtnSave_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "The SIM card is full." }, messages);
                Assert.DoesNotContain("Aunt", Read(phone, "sim.txt"));
            }
        }

        [Fact]
        public void EditsThroughTheDialogAndDeletesAfterTheConfirm()
        {
            using (var phone = Phone())
            {
                var form = Open();
                Select(form, "Li Si");
                // The edit dialog opens modally from tlsBtnEdit_Click. Inside it the test fills
                // the company and categories boxes and runs its OK handler.
                Ui.Answering(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "PIMPR_COMPANY_NAME").Text = "Acme";
                    Ui.Get<TextBox>(dialog, "PIMPR_CATEGORIES").Text = "Suppliers";
                    Ui.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                    return DialogResult.OK;
                }, () => Ui.Call(form, "tlsBtnEdit_Click", null, EventArgs.Empty));
                Assert.Contains("COMPANY_NAME=Acme", File.ReadAllText(Path.Combine(phone.Root, ".phone", "contacts", "2.txt")));
                // A category first used in an edit becomes a new node under Categories.
                Assert.NotNull(Ui.Get<PriviZo.Windows.Controls.ndTreeView>(form, "ndTreeCategory").Nodes["Categories"].ChildNodes["Suppliers"]);

                Assert.Equal(new[] { "Please select one contact." }, Ui.Answering(DialogResult.OK, () =>
                {
                    // Select with no names clears the selection, so Delete has nothing to act on
                    // and only shows its notice.
                    Select(form);
                    Ui.Call(form, "tlsBtnDelete_Click", null, EventArgs.Empty);
                }));
                Select(form, "Zhang San", "Li Si");
                // Pressing Delete in the list asks for confirmation. Answering Yes removes both
                // selected contacts, so their files 1.txt and 2.txt go away.
                Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "lvwList_KeyUp", null, new KeyEventArgs(Keys.Delete)));
                Assert.Equal(new[] { "3.txt" }, Directory.GetFiles(Path.Combine(phone.Root, ".phone", "contacts"), "*.txt").Select(Path.GetFileName));
                Assert.Equal(new[] { "王小明" }, Names(form));
            }
        }

        [Fact]
        public void CopiesSimToPhoneAndPhoneToSim()
        {
            using (var phone = Phone())
            {
                var form = Open();
                Select(form, "王小明");
                // Copying a phone contact to the SIM fills free slot 2. The contact has no mobile
                // number, so its home number is used.
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "tsBtnSaveSimOrContact_Click", null, EventArgs.Empty));
                Assert.Contains("2\t王小明\t02112345678", Read(phone, "sim.txt"));

                Choose(form, "Sim");
                Select(form, "Mom");
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "tsBtnSaveSimOrContact_Click", null, EventArgs.Empty));
                // Copying a SIM entry to the phone makes a new contact file, the fourth.
                Assert.Contains("FILEAS=Mom", File.ReadAllText(Path.Combine(phone.Root, ".phone", "contacts", "4.txt")));
            }
        }

        [Fact]
        public void RemovesThePhotoOnSave()
        {
            using (var phone = Phone())
            {
                var form = Open();
                string photo = Path.Combine(phone.Root, ".phone", "contacts", "1.jpg");
                using (var image = new System.Drawing.Bitmap(20, 20))
                    image.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
                // The cached contact at 1 gets the same bytes as the photo file, so the form shows
                // a picture when that contact is selected.
                WindowsComputer.ContactCache.Instance.Contacts[1].Picture = File.ReadAllBytes(photo);
                Select(form, "Zhang San");
                Assert.NotNull(Ui.Get<PictureBox>(form, "picBoxPhoto").Image);

                Ui.Call(form, "btnImgRemove_Click", null, EventArgs.Empty);
                Ui.Call(form, "tlsBtnSave_Click", null, EventArgs.Empty);
                // Removing the picture and then saving deletes the photo file that sits next to
                // the contact.
                Assert.False(File.Exists(photo));
            }
        }

        [Fact]
        public void CallsOpenTheDialFormAndSmsQueuesOnThePhone()
        {
            using (var phone = Phone())
            {
                var form = Open();
                Select(form, "Zhang San");
                Ui.Call(form, "tlsBtnSms_Click", null, EventArgs.Empty);
                // SMS for the selected contact queues its mobile number in outbox.txt.
                Assert.Equal("13800138000", Read(phone, "outbox.txt").Trim());

                Ui.Call(form, "tlsBtnCall_Click", null, EventArgs.Empty);
                // Single also asserts that Call opened exactly one dial form.
                var dial = Application.OpenForms.OfType<DialForm>().Single();
                Assert.Equal("13800138000", Ui.Get<Label>(Ui.Get<Control>(dial, "dialupPanel"), "labelNumber").Text);
                dial.Close();
            }
        }

        [Fact]
        public void SelectsAllNoneAndInverts()
        {
            using (var phone = Phone())
            {
                var form = Open();
                var list = Ui.Get<ListView>(form, "lvwList");
                Select(form, "Li Si");
                // With one of three contacts selected, inverting leaves the other two selected.
                Ui.Call(form, "btnSelectInv_Click", null, EventArgs.Empty);
                Assert.Equal(2, list.SelectedItems.Count);
                Ui.Call(form, "btnSelectNone_Click", null, EventArgs.Empty);
                Assert.Empty(list.SelectedItems);
                Ui.Call(form, "btnSelectAll_Click", null, EventArgs.Empty);
                Assert.Equal(3, list.SelectedItems.Count);
            }
        }

        [Fact]
        public void ClosesWhenThePhoneIsUnplugged()
        {
            using (var phone = Phone())
            {
                var form = Open();
                WindowsMobile.Device.Instance.Unplug();
                // DoEvents runs pending window messages, so the form can react to the unplug. The
                // assert accepts the form being either disposed or hidden.
                Application.DoEvents();
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }

        [Fact]
        public void SwitchesColumnViewsAndPastesOnlyNumbersIntoNumberFields()
        {
            using (var phone = Phone())
            {
                var form = Open();
                // The handler is given a menu item named lookByEmail, and the list is expected to
                // switch to columns that include E-mail 1.
                Ui.Call(form, "ToolStripMenuItem_Click", new ToolStripMenuItem { Name = "lookByEmail" }, EventArgs.Empty);
                Assert.Contains("E-mail 1", Ui.Get<ListView>(form, "lvwList").Columns.Cast<ColumnHeader>().Select(c => c.Text));

                Select(form, "Zhang San");
                var mobile = Ui.Get<Control>(form, "labelMobileTelephoneNumber");
                Clipboard.SetDataObject("not a number", true);
                // Ctrl+V on a number field with non-numeric clipboard text leaves the field
                // unchanged.
                Ui.Call(form, "labelMobileTelephoneNumber_KeyDown", mobile, new KeyEventArgs(Keys.Control | Keys.V));
                Assert.Equal("13800138000", mobile.Text);
                Clipboard.SetDataObject("10086", true);
                // Numeric clipboard text replaces the whole field.
                Ui.Call(form, "labelMobileTelephoneNumber_KeyDown", mobile, new KeyEventArgs(Keys.Control | Keys.V));
                Assert.Equal("10086", mobile.Text);
            }
        }
    }
}
