/*
 * Tests for the photo screen and its helper dialogs, run against a phone holding two PNGs. a.png
 * is 24x32, the size of the screen given in the phone settings, and b.png is 60x30. Each test
 * builds a new phone, opens PhotoForm and waits for its picture list to load. It then calls
 * private handlers by name with Ui.Call and answers the dialogs they raise with Ui.Answering,
 * which returns the messages shown. Results are checked on the phone folder on disk. The
 * SOLVAVEL_DATA variable and the registry value SoftWare\PCSuite\Photo\Folders are process-wide
 * state that some tests set or clear.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class PhotoFormTests
    {
        private static PhoneFolder Phone()
        {
            var phone = new PhoneFolder("Serial=P1", "CXScreen=24", "CYScreen=32");
            // Places the PC-side data folder under the phone's root.
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", Path.Combine(phone.Root, "pc"));
            foreach (var picture in new[] { new { Name = "a.png", Size = new Size(24, 32) }, new { Name = "b.png", Size = new Size(60, 30) } })
                using (var image = new Bitmap(picture.Size.Width, picture.Size.Height))
                {
                    image.SetResolution(96, 96);
                    // phone.Put gives the disk path for a device path. The bitmap is saved there
                    // as PNG.
                    image.Save(phone.Put(@"\My Documents\My Pictures\" + picture.Name, 0), ImageFormat.Png);
                }
            return phone;
        }

        private static PhotoForm Open()
        {
            var form = new PhotoForm();
            form.Show();
            // The list loads after Show returns. The tests read lvPhotos.ImageItems after this
            // pause and expect it filled.
            Ui.Wait(1500);
            return form;
        }

        private static void Select(PhotoForm form, int index)
        {
            // Clearing first leaves exactly one picture selected.
            form.lvPhotos.SelectedIndices.Clear();
            form.lvPhotos.SelectedIndices.Add(index);
        }

        [Fact]
        public void ListsThePhonesPicturesAndDeletesAfterTheConfirm()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                Assert.Equal(2, form.lvPhotos.ImageItems.Count);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Files.FileTransfer && f.Visible);

                // With nothing selected, delete only shows a prompt; that prompt is the one
                // message returned.
                Assert.Equal(new[] { "Please select a picture." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btn_delete_Click", null, EventArgs.Empty)));
                Select(form, 1);
                Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "btn_delete_Click", null, EventArgs.Empty));
                Ui.Wait(1000);
                // After deleting index 1 only a.png is left, so the list holds a.png first and
                // b.png second.
                Assert.Equal(new[] { "a.png" }, Directory.GetFiles(Path.Combine(phone.Root, "My Documents", "My Pictures")).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void SetsAPictureOfTheScreensSizeAsTheWallpaper()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                // Picks a.png by its source name because it matches the screen size.
                Select(form, form.lvPhotos.ImageItems.FindIndex(i => ((WindowsMobile.CopyStruct)i.Tag).SourceFileName.EndsWith("a.png")));
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSet_Click", null, EventArgs.Empty));
                // Substring(10) removes the 10 characters of "Wallpaper=" and leaves the device
                // path.
                string wallpaper = File.ReadAllLines(Path.Combine(phone.Root, ".phone", "device.txt")).Single(l => l.StartsWith("Wallpaper=")).Substring(10);
                Assert.True(WindowsMobile.FileDevice.Exists(wallpaper));
            }
        }

        [Fact]
        public void AddsPicturesFromTheDialogAndKeepsASameNameFileOnNo()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                string folder = Path.Combine(phone.Root, "My Documents", "My Pictures");
                string picture = Path.Combine(phone.Root, "c.png");
                // A PC-side copy of b.png under a new name, c.png.
                File.WriteAllBytes(picture, File.ReadAllBytes(Path.Combine(folder, "b.png")));
                Ui.Answering(d => Ui.File(d, picture), () => Ui.Call(form, "btn_add_Click", null, EventArgs.Empty));
                Ui.Wait(1000);
                Assert.True(File.Exists(Path.Combine(folder, "c.png")));

                File.WriteAllText(picture, "other");
                // The message box asking about the existing c.png gets No, and other dialogs get
                // the file path. A message naming c.png must appear.
                Assert.Contains(Ui.Answering(d => d.GetType().Name == "MessageBoxForm" ? DialogResult.No : Ui.File(d, picture), () => Ui.Call(form, "btn_add_Click", null, EventArgs.Empty)), m => m != null && m.Contains("c.png"));
                // Answering No leaves the phone's c.png as it was, not the new "other" text.
                Assert.NotEqual("other", File.ReadAllText(Path.Combine(folder, "c.png")));

                // FreeSize=0 in device.txt makes the phone report no free space.
                File.AppendAllText(Path.Combine(phone.Root, ".phone", "device.txt"), "\nFreeSize=0\n");
                // Deleting the phone copy removes the name clash, so the free-space check is what
                // stops this add.
                File.Delete(Path.Combine(folder, "c.png"));
                Assert.Contains("There is not enough free space on the phone.", Ui.Answering(d => Ui.File(d, picture), () => Ui.Call(form, "btn_add_Click", null, EventArgs.Empty)));
                Assert.False(File.Exists(Path.Combine(folder, "c.png")));
            }
        }

        [Fact]
        public void ExportsToAFolderThatTheRecentMenuThenOffers()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                // The trailing backslash matters because the recent-folders menu shows the target
                // exactly in this form.
                string target = Path.Combine(phone.Root, "export") + "\\";
                Select(form, 0);
                string name = Path.GetFileName(((WindowsMobile.CopyStruct)form.lvPhotos.ImageItems[0].Tag).SourceFileName);
                // ExportPhoto is called directly with the file list and the target, so no folder
                // dialog opens.
                Ui.Call(form, "ExportPhoto", new System.Collections.Generic.List<string> { ((WindowsMobile.CopyStruct)form.lvPhotos.ImageItems[0].Tag).SourceFileName }, target);
                Assert.True(File.Exists(Path.Combine(phone.Root, "export", name)));

                Select(form, 1);
                var moreMenu = Ui.Field<ContextMenuStrip>(form, "moreMenu");
                // The Opening handler fills the menu. The recent folders are the drop-down of its
                // fifth item.
                Ui.Call(form, "moreMenu_Opening", moreMenu, new System.ComponentModel.CancelEventArgs());
                ToolStripItem recent = ((ToolStripMenuItem)moreMenu.Items[4]).DropDownItems[0];
                Assert.Equal(target, recent.Text);
                recent.PerformClick();
                // Clicking the recent entry exports the selected picture at index 1 to the same
                // folder, giving two files.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(phone.Root, "export")).Length);
            }
        }

        [Fact]
        public void TheViewerStepsAndDeletesThroughTheScreen()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                Select(form, 0);
                var sizes = new System.Collections.Generic.List<Size>();
                int left = 0;
                // Runs inside the viewer while it is shown and records its background size after
                // each step. Next moves from a (24x32) to b (60x30). Delete removes b, the viewer
                // falls back to a and the list drops to one item. Cancel then closes the viewer.
                Ui.Answering(viewer =>
                {
                    sizes.Add(viewer.BackgroundImage.Size);
                    Ui.Call(viewer, "nd_btn_Next_Click", null, EventArgs.Empty);
                    sizes.Add(viewer.BackgroundImage.Size);
                    Ui.Call(viewer, "nd_btn_Delete_Click", null, EventArgs.Empty);
                    left = form.lvPhotos.ImageItems.Count;
                    sizes.Add(viewer.BackgroundImage.Size);
                    return DialogResult.Cancel;
                }, () => Ui.Call(form, "btn_view_Click", null, EventArgs.Empty));
                Assert.NotEqual(sizes[0], sizes[1]);
                Assert.Equal(sizes[0], sizes[2]);
                // The virtual list size must follow the item count after a delete from the viewer.
                Assert.Equal(form.lvPhotos.ImageItems.Count, form.lvPhotos.VirtualListSize);
                Assert.Equal(1, left);
                Assert.Single(Directory.GetFiles(Path.Combine(phone.Root, "My Documents", "My Pictures")));
            }
        }

        [Fact]
        public void SelectsAllNoneAndTheInverse()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                Select(form, 0);
                Ui.Call(form, "btn_selectNone_Click", null, EventArgs.Empty);
                Assert.Empty(form.lvPhotos.SelectedIndices);
                Select(form, 0);
                // Inverting a selection of {0} in a two-picture list gives {1}.
                Ui.Call(form, "InvSelectImg");
                Assert.Equal(new[] { 1 }, form.lvPhotos.SelectedIndices.Cast<int>());
                Ui.Call(form, "btn_selectAll_Click", null, EventArgs.Empty);
                Assert.Equal(2, form.lvPhotos.SelectedIndices.Count);
                Ui.Call(form, "btn_selectNone_Click", null, EventArgs.Empty);
                Assert.Empty(form.lvPhotos.SelectedIndices);
            }
        }

        [Fact]
        public void FolderSettingsAddAndDeleteAPhoneFolderForTheNextRun()
        {
            using (var phone = Phone())
            {
                // Removing the Folders value leaves My Pictures as the only listed folder.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SoftWare\PCSuite\Photo").DeleteValue("Folders", false);
                File.Copy(Path.Combine(phone.Root, "My Documents", "My Pictures", "a.png"), phone.Put(@"\DCIM\c.png", 0), true);
                var config = new PhotoFolderConfig();
                config.Show();
                Assert.Equal("My Pictures", Ui.Field<ListView>(config, "lvwFolderList").Items.Cast<ListViewItem>().Single().Text);
                // An empty subfolder under DCIM, which the folder browser must show as the one
                // child of the \DCIM\ node.
                Directory.CreateDirectory(Path.Combine(phone.Root, "DCIM", "100"));
                Ui.Answering(d =>
                {
                    Assert.Single(Ui.Field<TreeView>(d, "tree").Nodes[0].Nodes[@"\DCIM\"].Nodes);
                    ((DeviceFolderBrowserDialog)d).SelectedPath = @"\DCIM\";
                    return DialogResult.OK;
                }, () => Ui.Call(config, "btnAdd_Click", null, EventArgs.Empty));
                // OK stores the folder list, so a PhotoForm opened afterwards shows \DCIM\ among
                // its favorites.
                Ui.Call(config, "btnOk_Click", null, EventArgs.Empty);

                PhotoForm form = Open();
                Ui.Field<PriviZo.Windows.Controls.ndTreeView>(form, "tvw_favorites").Nodes[0].ChildNodes[@"\DCIM\"].Select();
                Ui.Wait(1000);
                // Only c.png is listed, since the 100 subfolder is empty.
                Assert.Single(form.lvPhotos.ImageItems);

                config = new PhotoFolderConfig();
                config.Show();
                var folders = Ui.Field<ListView>(config, "lvwFolderList");
                // The second column holds the device path of each folder.
                folders.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == @"\DCIM\").Selected = true;
                Ui.Call(config, "btnDelete_Click", null, EventArgs.Empty);
                Ui.Call(config, "btnOk_Click", null, EventArgs.Empty);
                // After the only added folder is deleted, the stored value is an empty string.
                Assert.Equal("", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SoftWare\PCSuite\Photo").GetValue("Folders"));
            }
        }

        [Fact]
        public void EditWritesTheRotatedPictureBackToThePhone()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                Select(form, form.lvPhotos.ImageItems.FindIndex(i => ((WindowsMobile.CopyStruct)i.Tag).SourceFileName.EndsWith("b.png")));
                Ui.Answering(editor =>
                {
                    Ui.Call(editor, "btnRotateRight_Click", null, EventArgs.Empty);
                    Ui.Call(editor, "btn_OK_Click", null, EventArgs.Empty);
                    return DialogResult.None;
                }, () => Ui.Call(form, "btn_edit_Click", null, EventArgs.Empty));
                // Rotating the 60x30 b.png right and saving swaps its sides to 30x60.
                using (var image = Image.FromFile(Path.Combine(phone.Root, "My Documents", "My Pictures", "b.png")))
                    Assert.Equal(new Size(30, 60), image.Size);
            }
        }

        [Fact]
        public void SetsThePictureAsAContactsPhoto()
        {
            using (var phone = Phone())
            {
                // One phone contact for the contact list dialog to offer.
                File.WriteAllText(phone.Put(@"\.phone\contacts\1.txt", 0), "FILEAS=Li Si\nMOBILE_TELEPHONE_NUMBER=5551234\n");
                PhotoForm form = Open();
                Select(form, 0);
                Ui.Answering(dialog =>
                {
                    if (!(dialog is ContactListForm))
                        return DialogResult.OK;
                    Ui.Get<ListView>(dialog, "lvwContactList").Items[0].Selected = true;
                    // Pressing OK is posted to the dialog's message loop, so the click runs only
                    // once the dialog is up. Returning None leaves the dialog to close itself.
                    dialog.BeginInvoke((Action)(() => Ui.Call(dialog, "ndBtnOk_Click", null, EventArgs.Empty)));
                    return DialogResult.None;
                }, () => Ui.Call(form, "SetHeadPicture"));
                // The contact's photo is stored as a .jpg named after the contact file.
                Assert.True(File.Exists(Path.Combine(phone.Root, ".phone", "contacts", "1.jpg")));
            }
        }

        [Fact]
        public void CopiesToAnotherPhoneFolderAndTakesDroppedFiles()
        {
            using (var phone = Phone())
            {
                // Lists \DCIM\ as an extra phone folder, so the add-to-category menu has an entry
                // for it.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SoftWare\PCSuite\Photo").SetValue("Folders", @"\DCIM\|");
                Directory.CreateDirectory(Path.Combine(phone.Root, "DCIM"));
                PhotoForm form = Open();
                Select(form, 0);
                Rectangle bounds = form.lvPhotos.Items[0].Bounds;
                // A right-click inside the first item's bounds fills the context menu for the
                // selection.
                Ui.Call(form, "lvPhotos_MouseClick", form.lvPhotos, new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 5, bounds.Y + 5, 0));
                Ui.Field<ToolStripMenuItem>(form, "tslBtnAddToCategories").DropDownItems[0].PerformClick();
                Assert.Single(Directory.GetFiles(Path.Combine(phone.Root, "DCIM")));
                // Clears the extra folders again before the drop part of the test.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SoftWare\PCSuite\Photo").SetValue("Folders", "");

                string[] pictures = new[] { "c.PNG", "d.gif", "e.png" }.Select(name => Path.Combine(phone.Root, name)).ToArray();
                foreach (string picture in pictures)
                    File.Copy(Path.Combine(phone.Root, "My Documents", "My Pictures", "a.png"), picture);
                Action<Point, string[]> drop = (point, files) =>
                {
                    Point screen = form.lvPhotos.PointToScreen(point);
                    Ui.Call(form, "lvPhotos_DragDrop", form.lvPhotos, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                    Ui.Wait(1500);
                };
                // A point near the bottom-right of the list's client area, away from the items.
                Point corner = new Point(form.lvPhotos.ClientSize.Width - 2, form.lvPhotos.ClientSize.Height - 2);
                drop(corner, pictures.Take(2).ToArray());
                // Dropping onto an existing item's area does not add the file, so e.png is missing
                // from the result.
                drop(form.lvPhotos.Items[0].Bounds.Location + new Size(5, 5), new[] { pictures[2] });
                // Ordinal sorting keeps the expected order independent of culture and of the
                // mixed-case c.PNG.
                Assert.Equal(new[] { "a.png", "b.png", "c.PNG", "d.gif" }, Directory.GetFiles(Path.Combine(phone.Root, "My Documents", "My Pictures")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void DraggingOutHandsOverPcCopiesOfTheSelectedPictures()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                Select(form, 1);
                var data = new DataObject(DataFormats.FileDrop, new string[0]);
                // Puts an empty data object into the form's private dataobj field, as a drag
                // started by the form would.
                typeof(PhotoForm).GetField("dataobj", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, data);
                var drop = new QueryContinueDragEventArgs(0, false, DragAction.Drop);
                // On a Drop, the handler fills the data object with PC copies of the selected
                // pictures and leaves the action as Drop.
                Ui.Call(form, "lvPhotos_QueryContinueDrag", form.lvPhotos, drop);
                Assert.Equal(DragAction.Drop, drop.Action);
                string copy = ((string[])data.GetData(DataFormats.FileDrop)).Single();
                Assert.Equal(Path.GetFileName(((WindowsMobile.CopyStruct)form.lvPhotos.ImageItems[1].Tag).SourceFileName), Path.GetFileName(copy));
                Assert.True(File.Exists(copy));
            }
        }
    }
}
