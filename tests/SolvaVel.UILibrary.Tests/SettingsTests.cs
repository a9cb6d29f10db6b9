/*
 * Checks the backlight, registry DWORD, options and sync-software screens against a phone kept in
 * a temporary PhoneFolder, whose .phone files show what each screen wrote. Handlers are called by
 * name through Ui.Call, as a click would call them. Ui.Answering answers any message box a handler
 * opens and returns the box's text. The options test instead points SOLVAVEL_DATA at a fresh temp
 * folder, and clears the variable in finally so later tests don't read its settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolvaVel.UILibrary.UIForm;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Returns the whole device file, so the asserts search it with Contains instead of parsing
        /// lines.
        /// </summary>
        private static string Info(PhoneFolder phone)
        {
            return File.ReadAllText(Path.Combine(phone.Root, ".phone", "device.txt"));
        }

        [Fact]
        public void BacklightShowsTheLevelAndOnOffAndTheSliderSetIt()
        {
            using (var phone = new PhoneFolder("Backlight=4"))
            {
                var form = new BackLightForm();
                form.Show();
                var slider = Ui.Get<TrackBar>(form, "trackBar");
                Assert.Equal(4, slider.Value);
                // ON writes the top level, 10. The slider writes its own value and OFF writes 0,
                // each straight into the device file.
                Ui.Call(form, "btnBackLightON_Click", null, EventArgs.Empty);
                Assert.Contains("Backlight=10", Info(phone));
                slider.Value = 6;
                Ui.Call(form, "trackBar_Scroll", null, EventArgs.Empty);
                Assert.Contains("Backlight=6", Info(phone));
                Ui.Call(form, "btnBackLightOFF_Click", null, EventArgs.Empty);
                Assert.Contains("Backlight=0", Info(phone));
            }
            // With BacklightLocked=1 the screen hides the slider and shows the unsupported label.
            // Pressing OFF then leaves the stored level of 4 unchanged.
            using (var phone = new PhoneFolder("Backlight=4", "BacklightLocked=1"))
            {
                var form = new BackLightForm();
                form.Show();
                Assert.True(Ui.Get<Label>(form, "CannotSupportLabel").Visible);
                Assert.False(Ui.Get<TrackBar>(form, "trackBar").Visible);
                Ui.Call(form, "btnBackLightOFF_Click", null, EventArgs.Empty);
                Assert.Contains("Backlight=4", Info(phone));
            }
        }

        [Fact]
        public void RegistryDwordIsEditedInHexAndDecimalAndARefusalIsShown()
        {
            using (var phone = new PhoneFolder())
            {
                string registry = Path.Combine(phone.Root, ".phone", "registry.txt");
                File.WriteAllLines(registry, new[] { @"HKLM\Software\A\Level=dword:0000000A", @"HKLM\Software\A\Locked=dword:00000001;readonly" });
                // The data is the 4-byte BitConverter form of 10, matching the dword:0000000A line
                // written above.
                var value = new WindowsMobile.ValueItem { KeyPath = @"HKLM\Software\A", ValueName = "Level", ValueData = BitConverter.GetBytes(10u) };
                var form = new Regedit.RegEditDWORD(value);
                form.Show();
                var text = Ui.Get<TextBox>(form, "textBoxValue");
                // Hex is the starting view, so 10 shows as A; switching to decimal shows 10.
                Assert.Equal("A", text.Text);
                Ui.Get<RadioButton>(form, "radioDec").Checked = true;
                Assert.Equal("10", text.Text);
                // Typed in decimal, 300 is stored as hex 0000012C, because 0x12C = 256 + 32 + 12.
                text.Text = "300";
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Contains(@"HKLM\Software\A\Level=dword:0000012C", File.ReadAllText(registry));

                // The Locked line ends in ;readonly, so OK must fail and report the refusal in a
                // message box. Answering presses OK on that box and returns its one text.
                var locked = new Regedit.RegEditDWORD(new WindowsMobile.ValueItem { KeyPath = @"HKLM\Software\A", ValueName = "Locked", ValueData = BitConverter.GetBytes(1u) });
                locked.Show();
                Ui.Get<TextBox>(locked, "textBoxValue").Text = "2";
                Assert.Equal(new[] { "The phone refused the change. Check that the value may be written." },
                    Ui.Answering(DialogResult.OK, () => Ui.Call(locked, "btnOK_Click", null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void OptionsAreSavedAndShownAgain()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", data);
            try
            {
                var form = new OptionForm();
                form.Show();
                Ui.Get<CheckBox>(form, "checkBoxActiveRun").Checked = true;
                Ui.Get<TextBox>(form, "textBoxRefuseContent").Text = "Busy";
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                form.Close();

                // A new form must read back what the first one saved, which shows the values were
                // persisted and not just kept in memory.
                var again = new OptionForm();
                again.Show();
                Assert.True(Ui.Get<CheckBox>(again, "checkBoxActiveRun").Checked);
                Assert.Equal("Busy", Ui.Get<TextBox>(again, "textBoxRefuseContent").Text);
                again.Close();
            }
            finally
            {
                Environment.SetEnvironmentVariable("SOLVAVEL_DATA", null);
                Directory.Delete(data, true);
            }
        }

        [Fact]
        public void SyncSoftwareScreenShowsWhatIsMissingAndTheAgentWizardClosesWithItsResult()
        {
            using (var phone = new PhoneFolder())
            {
                // The first constructor argument decides the screen. false gives an info text and
                // a download link kept in the link's Tag; true leaves the info empty.
                var missing = new UServerForm(false, true);
                missing.Show();
                Assert.NotEqual("", Ui.Get<Label>(missing, "lbl_Info").Text);
                Assert.StartsWith("http://", (string)Ui.Get<LinkLabel>(missing, "linkLabelWM").Tag);
                var present = new UServerForm(true, true);
                present.Show();
                Assert.Equal("", Ui.Get<Label>(present, "lbl_Info").Text);

                var wizard = new UAgentForm();
                wizard.Show();
                // Next finishes the wizard: Result becomes true and the form disposes itself.
                Ui.Call(wizard, "btnNext_Click", null, EventArgs.Empty);
                Assert.True(wizard.Result);
                Assert.True(wizard.IsDisposed);
            }
        }
    }
}
