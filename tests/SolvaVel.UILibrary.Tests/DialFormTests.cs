/*
 * Tests drive DialForm and its keypad panel against a phone folder whose device.txt holds Line and
 * Subscriber entries, with one contact. Press imitates the mouse by calling the panel's down, up
 * and click handlers in that order. Each action the form takes on the phone is checked by reading
 * .phone/calls.txt, one command per line. Incoming calls start when a test writes ring.txt and
 * then waits for the form to notice it. Disposing the folder closes every form that a test opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvaVel.UILibrary.UIForm;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class DialFormTests
    {
        private static PhoneFolder Phone(params string[] info)
        {
            // With no arguments both entries are written. The no-SIM test passes only Line=1 and
            // expects the missing Subscriber entry to count as no SIM card.
            var phone = new PhoneFolder(info.Length > 0 ? info : new[] { "Line=1", "Subscriber=460001234567890" });
            Directory.CreateDirectory(Path.Combine(phone.Root, ".phone", "contacts"));
            // This contact is matched when the digits 138 are typed and is named when its number
            // rings.
            File.WriteAllLines(Path.Combine(phone.Root, ".phone", "contacts", "1.txt"), new[] { "FILEAS=Zhang San", "MOBILE_TELEPHONE_NUMBER=13800138000", "COMPANY_NAME=Acme" });
            return phone;
        }

        private static Control Pad(DialForm dial)
        {
            return Ui.Get<Control>(dial, "dialupPanel");
        }

        /// <summary>Presses a pad key as the mouse does: down, up, click.</summary>
        private static void Press(DialForm dial, string key)
        {
            Control pad = Pad(dial);
            // Digit keys are found by the name "btn" plus the key. Other keys are found among four
            // named buttons by their Tag text, and First throws if no Tag matches. Find with true
            // also searches nested controls.
            Control button = pad.Controls.Find("btn" + key, true).FirstOrDefault()
                ?? new[] { "btnCall", "btnContact", "btnClog", "btnBack" }.Select(n => pad.Controls.Find(n, true).First()).First(b => (string)b.Tag == key);
            var args = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Ui.Call(pad, "Button_MouseDown", button, args);
            Ui.Call(pad, "Button_MouseUp", button, args);
            Ui.Call(pad, "Button_Click", button, EventArgs.Empty);
        }

        private static string Calls(PhoneFolder phone)
        {
            string file = Path.Combine(phone.Root, ".phone", "calls.txt");
            // A missing file gives the empty string. Trim drops the last line break and removing
            // \r makes Windows line ends compare with \n.
            return File.Exists(file) ? File.ReadAllText(file).Trim().Replace("\r", "") : string.Empty;
        }

        private static DialForm Open()
        {
            var dial = new DialForm();
            dial.Show();
            return dial;
        }

        [Fact]
        public void TypesMatchesContactsDialsSendsTonesAndHangsUp()
        {
            using (var phone = Phone())
            {
                DialForm dial = Open();
                foreach (string key in new[] { "1", "3", "8" })
                    Press(dial, key);
                Assert.Equal("138", Ui.Get<Label>(Pad(dial), "labelNumber").Text);
                // A typed prefix lists the one matching contact, shown as the name followed by "("
                // and the number.
                Assert.Contains("Zhang San(13800138000", Ui.Get<ListView>(Pad(dial), "lvwList").Items.Cast<ListViewItem>().Select(i => i.Text).Single());

                Press(dial, "call");
                Press(dial, "5");
                Press(dial, "handup");
                // After Call, a digit is sent as a tone rather than added to the number, and
                // hanging up writes drop, giving three lines.
                Assert.Equal("dial 138\ndtmf 5\ndrop", Calls(phone));
            }
        }

        [Fact]
        public void CallWithNothingTypedRedialsTheLastNumber()
        {
            using (var phone = Phone())
            {
                // An outgoing entry in the call log, read as the last number dialled.
                File.WriteAllLines(Path.Combine(phone.Root, ".phone", "calllog.txt"), new[] { "out\t13900139000\t2026-12-01T10:00:00" });
                DialForm dial = Open();
                // With nothing typed, Call dials the number from the log.
                Press(dial, "call");
                Assert.Equal("dial 13900139000", Calls(phone));
            }
        }

        [Fact]
        public void WithoutASimTheDialIsRefused()
        {
            using (var phone = Phone("Line=1"))
            {
                DialForm dial = Open();
                // The number is set through the property instead of pressing keys.
                dial.TelNumber = "10086";
                Press(dial, "call");
                Assert.Equal("No SIM card: the call could not be made.", Ui.Get<Label>(Pad(dial), "labelInfo").Text);
                // The refused call writes nothing, so calls.txt stays absent and reads as empty.
                Assert.Equal(string.Empty, Calls(phone));
            }
        }

        [Fact]
        public void OpensContactsAndCallHistory()
        {
            using (var phone = Phone())
            {
                DialForm dial = Open();
                Press(dial, "contact");
                Press(dial, "history");
                // Each press opens one form of its kind, which Assert.Single checks.
                Assert.Single(Application.OpenForms.OfType<ContactForm>());
                Assert.Single(Application.OpenForms.OfType<CallLogForm>());
            }
        }

        [Fact]
        public void AnIncomingCallShowsTheCallerAndIsAnsweredOrRejectedWithAnSms()
        {
            using (var phone = Phone())
            {
                DialForm dial = Open();
                File.WriteAllText(Path.Combine(phone.Root, ".phone", "ring.txt"), "13800138000");
                // The wait gives the form time to pick up ring.txt and show the caller.
                Ui.Wait(1500);
                Assert.Equal("13800138000", Ui.Get<Label>(dial, "labelNumber").Text);
                Assert.Contains("Zhang San", Ui.Get<Label>(dial, "labelContactInfo").Text);

                Ui.Call(dial, "btnMute_Click", null, EventArgs.Empty);
                Ui.Call(dial, "btnCall_Click", null, EventArgs.Empty);
                Press(dial, "handup");
                // Mute, answer and hang-up go to the phone in the order they were pressed.
                Assert.Equal("mute\nanswer\ndrop", Calls(phone));

                // A second dial form is opened for the next ring after the first call was dropped.
                dial = Open();
                File.WriteAllText(Path.Combine(phone.Root, ".phone", "ring.txt"), "13800138000");
                Ui.Wait(1500);
                Ui.Get<TextBox>(dial, "textBoxSMS").Text = "In a meeting";
                // Sending the SMS asks for confirmation, answered Yes. The wait inside lets the
                // reply reach outbox.txt as number, tab and text.
                Ui.Answering(DialogResult.Yes, () =>
                {
                    Ui.Call(dial, "btnSendSMS_Click", null, EventArgs.Empty);
                    Ui.Wait(1000);
                });
                Assert.Equal("13800138000\tIn a meeting", File.ReadAllText(Path.Combine(phone.Root, ".phone", "outbox.txt")).Trim());
            }
        }

        [Fact]
        public void ClosesWhenThePhoneFolderGoesAway()
        {
            using (var phone = Phone())
            {
                DialForm dial = Open();
                // Deleting the phone folder makes the form close itself within the wait.
                // PhoneFolder.Dispose checks that the folder exists, so cleanup still runs.
                Directory.Delete(phone.Root, true);
                Ui.Wait(1500);
                Assert.True(dial.IsDisposed);
            }
        }
    }
}
