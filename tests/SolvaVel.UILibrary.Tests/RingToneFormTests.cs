/*
 * Each test gets a new phone folder and a shown RingToneForm. Wave writes a PCM WAV of 12000
 * samples at 8000 Hz, mono, 16 bit, which is 1.5 s, and Choose loads it through the form's file
 * dialog. The tests read the panel's start, end, length and play state, its curve points and the
 * form's labels. They move the selection with the player, a drag and direct settings, and check
 * the bytes of the saved cut. Disposing the folder also closes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriviZo.Functions.Rings;
using SolvaVel.UILibrary.RingTone;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>The ringtone maker over a 1.5 s WAV (8000 Hz, mono, 16 bit) chosen from its file dialog.</summary>
    public class RingToneFormTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor, so the phone folder exists before the
        /// form is created and shown.
        /// </summary>
        private readonly PhoneFolder phone = new PhoneFolder();
        private readonly RingToneForm form = new RingToneForm();
        private readonly ndRingtonePanel panel;

        public RingToneFormTests()
        {
            form.Show();
            // The ringtone panel is fetched once the form is shown.
            panel = Ui.Get<ndRingtonePanel>(form, "ringtonePanel");
        }

        private string Wave(string name)
        {
            string file = Path.Combine(phone.Root, name);
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                // The RIFF size is the file size minus 8: a 44-byte header plus 24000 data bytes,
                // minus 8, equals 36 + 24000.
                writer.Write("RIFF".ToCharArray()); writer.Write(36 + 24000); writer.Write("WAVEfmt ".ToCharArray());
                // Format chunk of 16 bytes: PCM (1), one channel, 8000 Hz, 16000 bytes per second
                // (8000 × 2), block align 2, 16 bits per sample.
                writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(16000); writer.Write((short)2); writer.Write((short)16);
                // The data is 24000 bytes, which is 12000 samples × 2 bytes, or 1.5 s at 8000 Hz.
                writer.Write("data".ToCharArray()); writer.Write(24000);
                for (int i = 0; i < 12000; i++)
                    writer.Write((short)(16000 * Math.Sin(i / 20.0)));
            }
            return file;
        }

        private void Choose(string file)
        {
            Ui.Answering(d => Ui.File(d, file), () => Ui.Call(form, "btnSelectFile_Click", null, EventArgs.Empty));
            // The wait lets the form finish loading the file before the test reads it.
            Ui.Wait(300);
        }

        private string Text(string label)
        {
            return Ui.Get<Label>(form, label).Text;
        }

        [Fact]
        public void AChosenWavShowsItsWaveformAndLengthAndEnablesTheControls()
        {
            Assert.False(Ui.Get<Control>(form, "btnSave").Enabled);
            Choose(Wave("tone.wav"));
            Assert.Equal(1500, panel.ndMusicLength);
            // 1500 ms shows as 00:01:500, so the last field is milliseconds.
            Assert.Equal("Length: 00:01:500", Text("labelLength"));
            PointF[] curve = Ui.Field<PointF[]>(panel, "pointsCurve");
            // The curve has one point per pixel of the panel's width.
            Assert.Equal(panel.Width, curve.Length);
            Assert.True(curve.Select(p => p.Y).Distinct().Count() > 10);
            Assert.True(Ui.Get<Control>(form, "btnSave").Enabled && Ui.Get<Control>(form, "btnPreListen").Enabled);
        }

        [Fact]
        public void SetStartAndEndTakeThePlayersPlaceAndTheDragTakesTheBox()
        {
            Choose(Wave("tone.wav"));
            Ui.Call(form, "btnPreListen_Click", null, EventArgs.Empty);
            Ui.Wait(400);
            Ui.Call(form, "btnSetStart_Click", null, EventArgs.Empty);
            // After about 400 ms of play, Set Start takes the player's position. The wide range
            // allows for timing jitter.
            Assert.InRange(panel.ndStartTime, 300, 1000);
            Ui.Wait(300);
            Ui.Call(form, "btnSetEnd_Click", null, EventArgs.Empty);
            Assert.InRange(panel.ndEndTime, panel.ndStartTime + 200, 1500);
            // The format assumes the start is below one second, which the range above ensures.
            Assert.Equal("In: " + string.Format("00:00:{0:000}", panel.ndStartTime), Text("labelIn"));

            Ui.Call(panel, "ndRingtonePanel_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, 0, 10, 0));
            Ui.Call(panel, "ndRingtonePanel_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, panel.Width / 2, 10, 0));
            Ui.Call(panel, "ndRingtonePanel_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, panel.Width / 2, 10, 0));
            Assert.Equal(0, panel.ndStartTime);
            // Dragging the box from x 0 to half the width gives a start of 0 and an end of half of
            // 1500, which is 750 ms.
            Assert.Equal("Out: 00:00:750", Text("labelOut"));
        }

        [Fact]
        public void PreListenPlaysTheSelectionAndStopsAtItsEndOrWhenPressedAgain()
        {
            Choose(Wave("tone.wav"));
            panel.ndEndTime = 300;
            // Play covers the selection, which ends at 300 ms, so it stops on its own before the
            // 800 ms wait ends.
            Ui.Call(form, "btnPreListen_Click", null, EventArgs.Empty);
            Assert.True(panel.ndIsPlay);
            Ui.Wait(800);
            Assert.False(panel.ndIsPlay);
            // The position where play stopped must lie between the end of the selection and the
            // time waited.
            Assert.InRange(Ui.Field<long>(form, "lngPos"), 300, 800);

            panel.ndEndTime = 1500;
            Ui.Call(form, "btnPreListen_Click", null, EventArgs.Empty);
            // A second press while playing stops the playback.
            Ui.Call(form, "btnPreListen_Click", null, EventArgs.Empty);
            Assert.False(panel.ndIsPlay);
        }

        [Fact]
        public void SaveCutsTheSelectionIntoTheRingtonesOfThePhone()
        {
            Choose(Wave("tone.wav"));
            panel.ndStartTime = 500;
            panel.ndEndTime = 1000;
            // A successful save shows exactly one message box.
            Assert.Equal(new[] { "The ringtone was saved to the phone." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSave_Click", null, EventArgs.Empty)));
            byte[] ring = File.ReadAllBytes(Path.Combine(phone.Root, "My Documents", "tone_ring.wav"));
            // 500 to 1000 ms is 0.5 s × 8000 = 4000 samples × 2 bytes = 8000 data bytes, plus the
            // 44-byte header.
            Assert.Equal(44 + 4000 * 2, ring.Length);
            byte[] source = File.ReadAllBytes(Path.Combine(phone.Root, "tone.wav"));
            // The cut's data starts at source offset 44 + 8000, because 500 ms × 16000 bytes per
            // second is 8000 bytes.
            Assert.Equal(source.Skip(44 + 4000 * 2).Take(100), ring.Skip(44).Take(100));
            var rings = new Rings();
            rings.LoadList();
            // The cut is saved as the source name plus _ring in My Documents, and Rings lists it
            // without the extension.
            Assert.Equal("tone_ring", rings.getRingByFileName(@"\My Documents\tone_ring.wav").Name);
        }

        [Fact]
        public void AnMp3ThatCanNotBeDecodedIsRefusedAndLeavesTheControlsOff()
        {
            string mp3 = Path.Combine(phone.Root, "song.mp3");
            // Four bytes, too short for the form to decode.
            File.WriteAllBytes(mp3, new byte[] { 0xFF, 0xFB, 0x90, 0 });
            var seen = Ui.Answering(d => Ui.File(d, mp3), () =>
            {
                Ui.Call(form, "btnSelectFile_Click", null, EventArgs.Empty);
                Ui.Wait(500);
            });
            // Loading fails with this message, and the save button stays disabled.
            Assert.Contains("The music file could not be opened or saved.", seen);
            Assert.False(Ui.Get<Control>(form, "btnSave").Enabled);
        }

        public void Dispose()
        {
            // Disposing the folder also closes the form this test showed.
            phone.Dispose();
        }
    }
}
