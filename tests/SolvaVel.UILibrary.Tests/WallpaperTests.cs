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
                Assert.True(((Bitmap)shown.Image).GetPixel(60, 80).G > 100);

                string chosen = Picture(Path.Combine(phone.Root, "red.png"), 200, 100, Color.Red);
                Ui.Answering(d => Ui.File(d, chosen), () => Ui.Call(form, "btnSelectFile_Click", null, EventArgs.Empty));
                Assert.Equal(160, Ui.Field<int>(form, "m_Percent"));
                Ui.Call(form, "btnZoonIn_Click", null, EventArgs.Empty);
                Assert.Equal(150, Ui.Field<int>(form, "m_Percent"));
                Ui.Call(form, "btnRotateRight_Click", null, EventArgs.Empty);
                Assert.Equal(new Size(100, 200), Ui.Field<Image>(form, "image").Size);

                Ui.Answering(d =>
                {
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
                string wallpaper = File.ReadAllLines(Path.Combine(phone.Root, ".phone", "device.txt")).Single(l => l.StartsWith("Wallpaper=")).Substring(10);
                using (var set = Image.FromFile(Path.Combine(phone.Root, wallpaper.TrimStart('\\').Replace('\\', '/'))))
                    Assert.Equal(new Size(100, 200), set.Size);

                string saved = Path.Combine(phone.Root, "saved.jpg");
                Ui.Answering(d => Ui.File(d, saved), () => Ui.Call(form, "btnReSave_Click", null, EventArgs.Empty));
                using (var copy = (Bitmap)Image.FromFile(saved))
                    Assert.True(copy.Size == new Size(100, 200) && copy.GetPixel(50, 100).R > 200);
            }
        }
    }
}
