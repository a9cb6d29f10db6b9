/*
 * Unit tests for helpers that need no phone: DES request encoding, file serialization, image
 * scaling and cutting, list view sorting, news XML, INI files and the sort comparer. Each test
 * instance has its own temp folder for any files it writes. The constructor creates the folder and
 * Dispose deletes it with its contents.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using SolvaVel.UILibrary.CustomControl;
using SolvaVel.UILibrary.PhoneInfo;
using SolvaVel.UILibrary.RssUtility;
using UILibrary;
using UILibrary.DataGrid;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class UtilityTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "uilib-test-" + Guid.NewGuid().ToString("N"));

        public UtilityTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void DesRequestIsEncryptedSaltThenPayloadXoredWithSalt()
        {
            byte[] payload = Encoding.ASCII.GetBytes("356938035643809-imei");
            byte[] request = SecurityHelper.DESEncoder(payload);

            // The request is an 8-byte encrypted salt followed by the payload, so this 20-byte
            // payload gives 28 bytes.
            Assert.Equal(8 + payload.Length, request.Length);
            var des = new DESCryptoServiceProvider { Padding = PaddingMode.None };
            // Decrypting only the first block, with the same key, a zero IV and no padding,
            // recovers the salt.
            byte[] salt = des.CreateDecryptor(SecurityHelper.desKey, new byte[8]).TransformFinalBlock(request, 0, 8);
            for (int i = 0; i < payload.Length; i++)
                Assert.Equal(payload[i] ^ salt[i % 8], request[8 + i]);

            // The string overloads must round-trip a value when encoding and decoding use the same
            // Encoding.
            string text = SecurityHelper.DESEncoder("13800138000", Encoding.UTF8);
            Assert.Equal("13800138000", SecurityHelper.DESDecoder(text, Encoding.UTF8));
        }

        [Fact]
        public void SerializeManageRoundTripsAndGivesDefaultOnABadFile()
        {
            var manage = new SerializeManage();
            string file = Path.Combine(dir, "imei.dat");
            Assert.True(manage.Serialize(file, new[] { "a", "b" }));
            Assert.Equal(new[] { "a", "b" }, manage.Deserialize<string[]>(file));

            File.WriteAllText(file, "not a serialized object");
            // A file that doesn't hold a serialized object gives the default, null, instead of an
            // exception. Writing into a missing folder returns false.
            Assert.Null(manage.Deserialize<string[]>(file));
            Assert.False(manage.Serialize(Path.Combine(dir, "missing", "x.dat"), 1));
        }

        [Fact]
        public void ImageEditScaleIsCappedAt4000AndCutIsClampedToTheImage()
        {
            using (var wide = new Bitmap(8000, 10))
                Assert.Equal(50, PriviZo.Functions.ImageEdit.ImageManage.getFitPercent(wide, 100));
            using (var tall = new Bitmap(1000, 8000))
                Assert.Equal(50, PriviZo.Functions.ImageEdit.ImageManage.getFitPercent(tall, 200));
            using (var src = new Bitmap(500, 300))
            {
                src.SetResolution(96, 96);
                // The cut rectangle spans x 400–600 and y -50–150. Clipped to the 500×300 image it
                // keeps x 400–500 and y 0–150, which is 100×150.
                Image cut = PriviZo.Functions.ImageEdit.ImageManage.CutImage(400, -50, 200, 200, src);
                Assert.Equal(new Size(100, 150), cut.Size);
                Assert.Equal(new Size(250, 150), PriviZo.Functions.ImageEdit.ImageManage.ScaleByPercent(src, 50).Size);
            }
        }

        [Fact]
        public void PictureResizeFitsTheBoxKeepingTheAspectRatio()
        {
            using (var src = new Bitmap(800, 600))
            {
                src.SetResolution(96, 96);
                // An 800×600 picture in a 400×400 box is limited by width, so a scale of 0.5 gives
                // 400×300. A larger box leaves the picture at its own size.
                Assert.Equal(new Size(400, 300), ImageManage.PictrureResize(src, 400, 400).Size);
                Assert.Equal(new Size(800, 600), ImageManage.PictrureResize(src, 1000, 1000).Size);
                // Starting at (700,550), only 100×50 of the 800×600 picture remains.
                Assert.Equal(new Size(100, 50), ImageManage.CutImage(700, 550, 200, 200, src).Size);
            }
        }

        [Fact]
        public void NdListViewSortsAColumnAscendingThenDescending()
        {
            using (var list = new ndListView())
            {
                list.Columns.Add("Name");
                list.Columns.Add("Number");
                foreach (var row in new[] { new[] { "b", "2" }, new[] { "c", "1" }, new[] { "a", "3" } })
                    list.Items.Add(new ListViewItem(row));
                list.CreateControl();

                // The first sort of a column is ascending, so the values 1, 2, 3 give c, b, a.
                // Sorting the same column again flips it to descending, and a different column
                // starts ascending.
                list.SortColumn(1);
                Assert.Equal(new[] { "c", "b", "a" }, Names(list));
                list.SortColumn(1);
                Assert.Equal(new[] { "a", "b", "c" }, Names(list));
                list.SortColumn(0);
                Assert.Equal(new[] { "a", "b", "c" }, Names(list));
            }
        }

        private static string[] Names(ListView list)
        {
            var names = new string[list.Items.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = list.Items[i].Text;
            return names;
        }

        [Fact]
        public void NewsInfoCollectionRoundTripsThroughXml()
        {
            var news = new NewsInfoCollection();
            news.Add(new NewsInfo("Title", "Summary", @"\RssNews\1.htm", "Site", new DateTime(2026, 1, 2), "Sport", 42));
            string file = Path.Combine(dir, "news.xml");

            Assert.True(ObjectSerializable.SerialNewsInfo(news, file));
            NewsInfoCollection back = ObjectSerializable.loadNewsInfo(file);
            Assert.Single(back);
            Assert.Equal("Title", back[0].Title);
            Assert.Equal("Sport", back[0].NewsType);
            Assert.Equal(42, back[0].FileSize);
            // Loading a file that doesn't exist gives null.
            Assert.Null(ObjectSerializable.loadNewsInfo(Path.Combine(dir, "none.xml")));
        }

        [Fact]
        public void IniRWWritesKeysIntoTheirSectionAndReadsThemBack()
        {
            string file = Path.Combine(dir, "a.ini");
            File.WriteAllText(file, "[One]\r\nA=1\r\n\r\n[Two]\r\nB=2\r\n");
            var ini = new IniRW(file);

            // The writes cover three cases: replacing a key, adding a key to an existing section
            // and adding a new section.
            ini.IniWriteValue("One", "A", "10");
            ini.IniWriteValue("One", "C", "3");
            ini.IniWriteValue("Three", "D", "4");

            Assert.Equal("10", ini.IniReadValue("One", "A"));
            Assert.Equal("3", ini.IniReadValue("One", "C"));
            Assert.Equal("2", ini.IniReadValue("Two", "B"));
            Assert.Equal("4", ini.IniReadValue("Three", "D"));
            // A key is read only from its own section: A exists in One, so reading it from Two
            // gives an empty string.
            Assert.Equal("", ini.IniReadValue("Two", "A"));
        }

        [Fact]
        public void SortWrapperComparesTheChosenColumnAndFlipsWhenDescending()
        {
            var x = new SortWrapper(new ListViewItem(new[] { "z", "10" }), 1);
            var y = new SortWrapper(new ListViewItem(new[] { "a", "9" }), 1);
            // With column 1, ascending puts "10" before "9", as a text comparison does. The
            // descending comparer reverses the sign.
            Assert.True(new SortWrapper.SortComparer(true).Compare(x, y) < 0);
            Assert.True(new SortWrapper.SortComparer(false).Compare(x, y) > 0);
        }
    }
}
