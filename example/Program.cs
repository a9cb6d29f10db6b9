using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// Does the main program's part: connects the stand-in phone and opens the library screen named
    /// on the command line.
    /// </summary>
    static class Program
    {
        static readonly SortedDictionary<string, Func<string[], Form>> Screens = new SortedDictionary<string, Func<string[], Form>>
        {
            { "CoverageForm", a => Dialog(a.Length == 1 ? new SolvaVel.UILibrary.Files.CoverageForm(a[0])
                : new SolvaVel.UILibrary.Files.CoverageForm(new SolvaVel.UILibrary.Files.NDFileInfo(a[0], false), new SolvaVel.UILibrary.Files.NDFileInfo(a[1], true))) },
            { "AddContact", a => OlderContact(a, false) },
            { "BackUpNotifitionForm", a => Reminder() },
            { "BackLightForm", a => new SolvaVel.UILibrary.UIForm.BackLightForm() },
            { "ContactForm", a => new SolvaVel.UILibrary.UIForm.ContactForm() },
            { "ContactListForm", a => new SolvaVel.UILibrary.ContactListForm(a[0]) },
            { "CustomForm", a => new SolvaVel.UILibrary.CustomControl.CustomForm() },
            { "DialForm", a => Dial(a) },
            { "EditSIMContactForm", a => Dialog(new SolvaVel.UILibrary.UIForm.EditSIMContactForm(int.Parse(a[0]))) },
            { "EditForm", a => Editor(a) },
            { "MessageForm", a => Notice(a) },
            { "ProfileCard", a => Host(new SolvaVel.UILibrary.CustomControl.ProfileCard(), a) },
            { "ImeiManage", a => Imei(a) },
            { "IPhonePhotoForm", a => new SolvaVel.UILibrary.UIForm.PhotoForm(selmevio.ndWin32.Resource.GetInstance()) },
            { "OptionForm", a => new SolvaVel.UILibrary.UIForm.OptionForm() },
            { "PhoneCheckForm", a => new SolvaVel.UILibrary.PhoneCheckForm() },
            { "OneKeyForm", a => new SolvaVel.UILibrary.OneKeyForm() },
            { "PhotoForm", a => new SolvaVel.UILibrary.PhotoForm() },
            { "RestoreForm", a => new SolvaVel.UILibrary.UIForm.RestoreForm() },
            { "RegEditDWORD", a => new SolvaVel.UILibrary.Regedit.RegEditDWORD(new WindowsMobile.ValueItem { KeyPath = a[0], ValueName = a[1], ValueData = BitConverter.GetBytes(uint.Parse(a[2])) }) },
            { "RingForm", a => new SolvaVel.UILibrary.RingTone.RingForm() },
            { "RingToneForm", a => new SolvaVel.UILibrary.RingTone.RingToneForm() },
            { "RssForm", a => new SolvaVel.UILibrary.RssUtility.RssForm(new selmevio.iPhone.iPhoneInterface()) },
            { "RssLatestNews", a => new SolvaVel.UILibrary.RssUtility.RssLatestNews() },
            { "RssLoadingTip", a => Tip(a) },
            { "SaveAsContact", a => a.Length > 0 ? new SolvaVel.UILibrary.SaveAsContact(a[0]) : new SolvaVel.UILibrary.SaveAsContact() },
            { "SetThemeForm", a => new SolvaVel.UILibrary.SetThemeForm() },
            { "SelectRecipientsForm", a => Recipients(a) },
            { "SymbianAddOrEditContact", a => OlderContact(a, true) },
            { "UAgentForm", a => new SolvaVel.UILibrary.UIForm.UAgentForm() },
            { "WallForm", a => a.Length > 0 ? new SolvaVel.UILibrary.Wallpaper.WallForm(System.Drawing.Image.FromFile(a[0])) : new SolvaVel.UILibrary.Wallpaper.WallForm() },
            { "UServerForm", a => new SolvaVel.UILibrary.UIForm.UServerForm(a.Contains("wm"), a.Contains("s60")) },
        };

        /// <summary>A notice with the text given after the screen name, shown the way the program shows one.</summary>
        static Form Notice(string[] args)
        {
            new SolvaVel.UILibrary.UIForm.MessageClass(new selmevio.iPhone.iPhoneInterface())
                .ShowMessage(string.Join(" ", args), SolvaVel.UILibrary.MyResource.GetString("Message.Title.Info"));
            return Application.OpenForms["MessageForm0"];
        }

        /// <summary>The dial window, with the number given after the screen name typed in.</summary>
        static Form Dial(string[] args)
        {
            var dial = new SolvaVel.UILibrary.UIForm.DialForm();
            if (args.Length > 0)
                dial.TelNumber = args[0];
            return dial;
        }

        /// <summary>
        /// The image editor over the picture file given after the screen name, opened the way the
        /// library opens it (ImageEditInterface); OK saves the result beside it as .edited.png.
        /// </summary>
        static Form Editor(string[] args)
        {
            var editor = new SolvaVel.UILibrary.ImageEditInterface();
            System.Drawing.Image image = editor.ShowEditForm(null, null, System.Drawing.Image.FromFile(args[0]));
            if (editor.IsImageChange)
                image.Save(args[0] + ".edited.png", System.Drawing.Imaging.ImageFormat.Png);
            return null;
        }

        /// <summary>Looks up the IMEI (first word) through the IMEI server (second word, its URL) and prints the phone; no window.</summary>
        static Form Imei(string[] args)
        {
            var done = new System.Threading.ManualResetEvent(false);
            var lookup = new SolvaVel.UILibrary.PhoneInfo.ImeiManage(WindowsComputer.ComputerFolder.Imei, args[0], args[1]);
            lookup.getFinish += info =>
            {
                Console.WriteLine(info == null ? "unknown" : info.PhoneMaker + " " + info.PhoneType + (info.ImgData == null ? "" : " (with picture)"));
                done.Set();
            };
            lookup.BeginGetImeiInfo();
            done.WaitOne();
            return null;
        }

        /// <summary>The older add dialogs, for the number given after the screen name.</summary>
        static Form OlderContact(string[] args, bool symbian)
        {
            var manager = solvaVel.PhoneData.ContactManager.GetContactManagerInstantiation();
            string number = args.Length > 0 ? args[0] : "";
            if (symbian)
                return new SolvaVel.UILibrary.UIForm.SymbianAddOrEditContact(number);
            return new SolvaVel.UILibrary.UIForm.AddContact(ref manager, number);
        }

        /// <summary>The recipient picker, starting with the recipients given; OK prints the recipients chosen.</summary>
        static Form Recipients(string[] args)
        {
            var picker = new SolvaVel.UILibrary.SelectRecipientsForm(string.Join(" ", args));
            if (picker.ShowDialog() == DialogResult.OK)
                Console.WriteLine(picker.Recipients);
            return null;
        }

        /// <summary>A dialog opened modal, as the library opens it; prints the answer (the button pressed).</summary>
        static Form Dialog(Form dialog)
        {
            Console.WriteLine(dialog.ShowDialog());
            return null;
        }

        /// <summary>The news tip, slid in with the text given after the screen name.</summary>
        static Form Tip(string[] args)
        {
            var tip = new SolvaVel.UILibrary.RssUtility.RssLoadingTip();
            tip.Shown += (s, e) => { tip.Reload(); tip.SetText(string.Join(" ", args), 0); };
            return tip;
        }

        /// <summary>
        /// The backup reminder, shown over a plain main window the way the program shows it over its own, so that the
        /// screens it opens stay; as the program does, only when the option allows it and the rule says one is due.
        /// </summary>
        static Form Reminder()
        {
            var main = new Form { Text = "Main window", Width = 300, Height = 120 };
            if (!WindowsComputer.Config.IsNotBackupNotify && SolvaVel.UILibrary.UIForm.BackUpNotifitionForm.CheckBackuNotify())
                main.Shown += (sender, e) => new SolvaVel.UILibrary.UIForm.BackUpNotifitionForm().Show();
            else
                Console.WriteLine("No backup reminder due");
            return main;
        }

        /// <summary>A window holding a property card with one new item per word given after the screen name.</summary>

        static Form Host(SolvaVel.UILibrary.CustomControl.ProfileCard card, string[] args)
        {
            var form = new Form { Text = "ProfileCard", Width = 420, Height = 300 };
            card.Dock = DockStyle.Top;
            form.Controls.Add(card);
            foreach (string text in args)
                card.Add(new SolvaVel.UILibrary.CustomControl.PropertyCardItem(null,
                    new SolvaVel.UILibrary.CustomControl.PropertyCardItem.PropertyData { Text = text }));
            return form;
        }

        [STAThread]
        static int Main(string[] args)
        {
            Func<string[], Form> open;
            if (args.Length == 0)
            {
                Console.WriteLine("Example.exe <Screen>, where <Screen> is one of:");
                foreach (string name in Screens.Keys)
                    Console.WriteLine("  " + name);
                return 0;
            }
            if (!Screens.TryGetValue(args[0], out open))
            {
                Console.Error.WriteLine("Unknown screen: " + args[0]);
                return 1;
            }
            WindowsMobile.Device.Instance.Connect();
            Application.EnableVisualStyles();
            var rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            Form screen = open(rest);
            if (screen != null)
                Application.Run(screen);
            return 0;
        }
    }
}
