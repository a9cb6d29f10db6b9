/*
 * Tests cover the ringtone list that Rings reads from the phone, the ringtone form that copies a
 * chosen file onto the phone, and the overwrite prompt CoverageForm. PhoneFolder.Put maps a device
 * path such as \My Documents\x to a file under the folder's root. Each test disposes its folder,
 * which closes every form still open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriviZo.Functions.Rings;
using SolvaVel.UILibrary.Files;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class PhoneTests
    {
        [Fact]
        public void RingsListsThePhonesWavAndMp3FilesFromDocumentsAndTheStorageCard()
        {
            using (var phone = new PhoneFolder())
            {
                // The upper-case .WAV counts, the .txt does not, and the storage card's documents
                // folder is searched as well.
                phone.Put(@"\My Documents\Alarm.WAV", 10);
                phone.Put(@"\My Documents\song.mp3", 10);
                phone.Put(@"\My Documents\notes.txt", 10);
                phone.Put(@"\Storage Card\My Documents\card.mp3", 10);

                var rings = new Rings();
                rings.LoadList();

                var nodes = rings.alRings.Cast<RingNode>().ToList();
                // Names drop the extension, and the storage-card file comes after those in My
                // Documents.
                Assert.Equal(new[] { "Alarm", "song", "card" }, nodes.Select(n => n.Name));
                Assert.Equal(@"\Storage Card\My Documents\card.mp3", nodes[2].FileFullPath);
                // Lookup by device path returns the same node object that the list holds.
                Assert.Same(nodes[1], rings.getRingByFileName(@"\My Documents\song.mp3"));
                Assert.True(rings.RemoveRing(@"\My Documents\song.mp3"));
                // After removal the node's GUID is no longer found, which reads as -1.
                Assert.Equal(-1, rings.getRingIndex(nodes[1].GUID));
            }
        }

        [Fact]
        public void RingFormPutsTheChosenFileAmongThePhonesRingtones()
        {
            using (var phone = new PhoneFolder())
            {
                // The file sits outside My Documents, so finding it there afterwards shows the
                // form copied it.
                string tone = Path.Combine(phone.Root, "tone.wav");
                File.WriteAllBytes(tone, new byte[44]);
                var form = new SolvaVel.UILibrary.RingTone.RingForm();
                form.Show();
                // The form's file dialog is answered with this path.
                Ui.Answering(d => Ui.File(d, tone), () => Ui.Call(form, "btnSelectFile_Click", null, EventArgs.Empty));

                var rings = new Rings();
                rings.LoadList();
                Assert.NotNull(rings.getRingByFileName(@"\My Documents\tone.wav"));
            }
        }

        [Fact]
        public void CoverageFormShowsTheDeviceFileAndTheNewFileAndReturnsEachChoice()
        {
            using (var phone = new PhoneFolder())
            {
                string local = phone.Put(@"\My Documents\song.mp3", 3000);
                File.SetLastAccessTime(local, new DateTime(2026, 1, 2, 3, 4, 5));
                // Written in the parent of the phone folder, so disposing the phone folder won't
                // remove it and the finally below deletes it.
                string pcFile = Path.Combine(phone.Root, "..", Guid.NewGuid() + ".mp3");
                File.WriteAllBytes(pcFile, new byte[1234]);
                try
                {
                    // The flag is false for a phone path and true for a path on the computer. The
                    // phone file's date must equal its last access time as text.
                    var old = new NDFileInfo(@"\My Documents\song.mp3", false);
                    Assert.Equal(3000, old.FileSize);
                    Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5).ToString(), old.DateTime);

                    using (var form = new CoverageForm(old, new NDFileInfo(pcFile, true)))
                    {
                        // The title quotes the existing file's name.
                        Assert.Equal("The file \"song.mp3\" already exists. Replace this file", form.Controls.Find("labelTitle", true).Single().Text);
                        Assert.StartsWith("1234 bytes, date: ", form.Controls.Find("labelNew", true).Single().Text);
                    }
                    var answers = new[] { "btnYes", "btnYesAll", "btnNO", "btnCancel" }.Select(name =>
                    {
                        using (var form = new CoverageForm(@"\My Documents"))
                        {
                            // The form is shown first because PerformClick does nothing on a
                            // button that can't be selected.
                            form.Show();
                            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
                            return form.DialogResult;
                        }
                    }).ToArray();
                    // Each button closes with its own result, and Yes to all comes back as Retry.
                    Assert.Equal(new[] { DialogResult.Yes, DialogResult.Retry, DialogResult.No, DialogResult.Cancel }, answers);
                    // A trailing backslash still gives the folder's name in quotes.
                    using (var form = new CoverageForm(@"\My Documents\"))
                        Assert.Contains("\"My Documents\"", form.Controls.Find("labelTitle", true).Single().Text);
                }
                finally
                {
                    File.Delete(pcFile);
                }
            }
        }
    }
}
