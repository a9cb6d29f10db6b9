/*
 * Tests the wallpaper and theme screens against a temporary phone folder. Picture writes
 * solid-colour images and Theme zips one into a theme package, so each file's colour shows which
 * one a screen loaded. File dialogs and the screens' own dialogs are answered through
 * Ui.Answering. Ui.File fills in a dialog's file name and presses Save or Open.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvaVel.UILibrary.Wallpaper;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class WallpaperTests
    {
        private static string Picture(string file, int width, int height, Color color)
        {
            using (var image = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(color);
                // The extension picks the format: .png saves PNG and any other name saves JPEG.
                image.Save(file, file.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return file;
        }

        [Fact]
        public void WallFormShowsThePhonesWallpaperThenSetsAndSavesTheEditedPicture()
        {
            using (var phone = new PhoneFolder("CXScreen=120", "CYScreen=160"))
            {
                Picture(phone.Put(@"\Windows\stwater.jpg", 0), 120, 160, Color.Green);
                var form = new WallForm();
                form.Show();
                PictureBox shown = Ui.Get<PictureBox>(form, "picBoxShow");
                // JPEG is lossy, so the middle pixel's colour is checked against a threshold
                // instead of for equality.
                Assert.True(((Bitmap)shown.Image).GetPixel(60, 80).G > 100);

                string chosen = Picture(Path.Combine(phone.Root, "red.png"), 200, 100, Color.Red);
                Ui.Answering(d => Ui.File(d, chosen), () => Ui.Call(form, "btnSelectFile_Click", null, EventArgs.Empty));
                // A 200×100 picture on a 120×160 screen opens at 160%, which brings its 100-pixel
                // height to the 160-pixel screen height.
                Assert.Equal(160, Ui.Field<int>(form, "m_Percent"));
                Ui.Call(form, "btnZoonIn_Click", null, EventArgs.Empty);
                Assert.Equal(150, Ui.Field<int>(form, "m_Percent"));
                Ui.Call(form, "btnRotateRight_Click", null, EventArgs.Empty);
                // Rotating right swaps the sides, so 200×100 becomes 100×200.
                Assert.Equal(new Size(100, 200), Ui.Field<Image>(form, "image").Size);
                string text = Path.Combine(phone.Root, "note.jpg");
                File.WriteAllText(text, "not a picture");
                // Choosing a file that isn't a picture leaves the current image unchanged.
                Ui.Answering(d => Ui.File(d, text), () => Ui.Call(form, "btnSelectFile_Click", null, EventArgs.Empty));
                Assert.Equal(new Size(100, 200), Ui.Field<Image>(form, "image").Size);

                Ui.Answering(d =>
                {
                    // The size dialog is modal, so its edits are queued with BeginInvoke to run
                    // inside its own loop. Returning None leaves closing the dialog to its OK
                    // handler.
                    d.BeginInvoke((Action)(() =>
                    {
                        Ui.Get<NumericUpDown>(d, "numUpDownWidth").Value = 100;
                        Ui.Get<NumericUpDown>(d, "numUpDownHeight").Value = 200;
                        Ui.Call(d, "btnOK_Click", null, EventArgs.Empty);
                    }));
                    return DialogResult.None;
                }, () => Ui.Call(form, "btnSetting_Click", null, EventArgs.Empty));
                Assert.Equal(new Size(100, 200), shown.Size);

                Assert.Equal(new[] { "The wallpaper was set." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSave_Click", null, EventArgs.Empty)));
                // Substring(10) drops the 10 characters of "Wallpaper=", leaving the phone path of
                // the wallpaper that was set.
                string wallpaper = File.ReadAllLines(Path.Combine(phone.Root, ".phone", "device.txt")).Single(l => l.StartsWith("Wallpaper=")).Substring(10);
                // Maps the phone path into the folder by dropping the leading backslash and
                // turning the remaining backslashes into forward slashes.
                using (var set = Image.FromFile(Path.Combine(phone.Root, wallpaper.TrimStart('\\').Replace('\\', '/'))))
                    Assert.Equal(new Size(100, 200), set.Size);

                string saved = Path.Combine(phone.Root, "saved.jpg");
                Ui.Answering(d => Ui.File(d, saved), () => Ui.Call(form, "btnReSave_Click", null, EventArgs.Empty));
                // The saved copy keeps the edited 100×200 size and the red of the chosen picture.
                using (var copy = (Bitmap)Image.FromFile(saved))
                    Assert.True(copy.Size == new Size(100, 200) && copy.GetPixel(50, 100).R > 200);
            }
        }

        /// <summary>A theme package: a zip holding its wallpaper.</summary>
        private static string Theme(string file, Color color)
        {
            string folder = file + ".parts";
            Directory.CreateDirectory(folder);
            Picture(Path.Combine(folder, "wall.png"), 24, 32, color);
            // Zips only the folder's top level, then deletes the folder so only the package
            // remains.
            new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(file, folder, false, null);
            Directory.Delete(folder, true);
            return file;
        }

        [Fact]
        public void SetThemeFormShowsListsAppliesUndoesAndDeletesThemes()
        {
            using (var phone = new PhoneFolder(@"Theme=\Windows\Green.tsk"))
            {
                Theme(phone.Put(@"\Windows\Green.tsk", 0), Color.Green);
                string pc = Path.Combine(phone.Root, "pc");
                Directory.CreateDirectory(pc);
                Theme(Path.Combine(pc, "Red.tsk"), Color.Red);
                var form = new SetThemeForm();
                form.Show();
                PictureBox preview = Ui.Get<PictureBox>(form, "picBoxShow");
                // (12,16) is the middle of the 24×32 wallpaper, so a green pixel shows the phone's
                // current theme.
                Assert.True(((Bitmap)preview.Image).GetPixel(12, 16).G > 100);

                Ui.Get<TabControl>(form, "plMainFunction").SelectedIndex = 1;
                // Setting the folder text fills the PC list with the folder's packages. Selecting
                // Red then turns the preview red.
                Ui.Get<TextBox>(form, "txtFolder").Text = pc;
                ListView themes = Ui.Get<ListView>(form, "lvPCTheme");
                themes.Items[0].Selected = true;
                Assert.True(((Bitmap)preview.Image).GetPixel(12, 16).R > 200);
                Ui.Call(form, "btnAppTheme_Click", null, EventArgs.Empty);
                Func<string> current = () => File.ReadAllLines(Path.Combine(phone.Root, ".phone", "device.txt")).Single(l => l.StartsWith("Theme="));
                // Applying copies the package under \My Documents on the phone and records that
                // path as the theme.
                Assert.Equal(@"Theme=\My Documents\Red.tsk", current());

                Ui.Call(form, "btnUndoSelect_Click", null, EventArgs.Empty);
                // Undo restores the theme that was recorded before the apply.
                Assert.Equal(@"Theme=\Windows\Green.tsk", current());

                Ui.Get<TabControl>(form, "plMainFunction").SelectedIndex = 2;
                ListView onPhone = Ui.Get<ListView>(form, "lvPhoneTheme");
                Assert.Equal(new[] { "Green.tsk", "Red.tsk" }, onPhone.Items.Cast<ListViewItem>().Select(i => i.Text));
                onPhone.Items[1].Selected = true;
                // Deleting asks for confirmation, and answering Yes removes Red.tsk from My
                // Documents.
                Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "btnDelPhoneTheme_Click", null, EventArgs.Empty));
                Assert.False(File.Exists(Path.Combine(phone.Root, "My Documents", "Red.tsk")));
            }
        }
    }
}
