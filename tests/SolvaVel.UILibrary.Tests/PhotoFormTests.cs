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
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", Path.Combine(phone.Root, "pc"));
            foreach (var picture in new[] { new { Name = "a.png", Size = new Size(24, 32) }, new { Name = "b.png", Size = new Size(60, 30) } })
                using (var image = new Bitmap(picture.Size.Width, picture.Size.Height))
                {
                    image.SetResolution(96, 96);
                    image.Save(phone.Put(@"\My Documents\My Pictures\" + picture.Name, 0), ImageFormat.Png);
                }
            return phone;
        }

        private static PhotoForm Open()
        {
            var form = new PhotoForm();
            form.Show();
            Ui.Wait(1500);
            return form;
        }

        private static void Select(PhotoForm form, int index)
        {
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

                Assert.Equal(new[] { "Please select a picture." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btn_delete_Click", null, EventArgs.Empty)));
                Select(form, 1);
                Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "btn_delete_Click", null, EventArgs.Empty));
                Ui.Wait(1000);
                Assert.Equal(new[] { "a.png" }, Directory.GetFiles(Path.Combine(phone.Root, "My Documents", "My Pictures")).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void SetsAPictureOfTheScreensSizeAsTheWallpaper()
        {
            using (var phone = Phone())
            {
                PhotoForm form = Open();
                Select(form, form.lvPhotos.ImageItems.FindIndex(i => ((WindowsMobile.CopyStruct)i.Tag).SourceFileName.EndsWith("a.png")));
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSet_Click", null, EventArgs.Empty));
                string wallpaper = File.ReadAllLines(Path.Combine(phone.Root, ".phone", "device.txt")).Single(l => l.StartsWith("Wallpaper=")).Substring(10);
                Assert.True(WindowsMobile.FileDevice.Exists(wallpaper));
            }
        }
    }
}
