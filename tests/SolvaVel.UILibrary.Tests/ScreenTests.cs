/*
 * Tests notice windows, the news loading tip and an editable property card by building them on the
 * test thread and driving them without mouse input. Controls are found by name through Find, and
 * clicks go through Click, which raises a control's Click event directly. The first test shares
 * MyResource.MessageformHashtable and Application.OpenForms with the whole process. It therefore
 * closes both notices it opened and checks that the table is empty again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolvaVel.UILibrary.CustomControl;
using SolvaVel.UILibrary.RssUtility;
using SolvaVel.UILibrary.UIForm;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// Searches all nested controls. Single throws when the name matches no control or more
        /// than one, so a duplicated name fails the test instead of quietly picking one.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Subclass that exposes the protected WndProc, so a test can hand the notice a window
        /// message synchronously instead of posting it.
        /// </summary>
        private class NoticeProbe : MessageForm
        {
            public NoticeProbe(ref System.Collections.Hashtable table) : base(ref table) { }
            public void Send(int wParam)
            {
                // Reading Handle creates the window handle if there isn't one yet. The message
                // number and wParam pass through unchanged, and lParam is zero.
                Message m = Message.Create(Handle, 1124, (IntPtr)wParam, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        [Fact]
        public void NoticeShowsOneFormPerKindAndTheNewsNoticeTakesNewText()
        {
            var notices = new MessageClass(new selmevio.iPhone.iPhoneInterface());
            notices.ShowMessage("first", "Title", (int)MessageClass.MessageStyle.MessageForm_RSS);
            var rss = (MessageForm)Application.OpenForms["MessageForm7"];
            notices.ShowMessage("second", "Title", (int)MessageClass.MessageStyle.MessageForm_RSS);

            // The news kind keeps a single window: a second ShowMessage updates the form that is
            // already open instead of opening another.
            Assert.Same(rss, Application.OpenForms["MessageForm7"]);
            // The label puts four spaces before the text, so "second" reads back as "    second".
            Assert.Equal("    second", Find<Label>(rss, "labelContent").Text);
            Assert.False(Find<Control>(rss, "btn_minimize").Visible);

            notices.ShowMessage("agent", "Title", (int)MessageClass.MessageStyle.MessageForm_InstalledAgent);
            var agent = Application.OpenForms["MessageForm5"];
            notices.ShowMessage("agent again", "Title", (int)MessageClass.MessageStyle.MessageForm_InstalledAgent);
            // The agent kind works the other way: showing it again disposes the earlier window and
            // opens a new one under the same form name.
            Assert.True(agent.IsDisposed);
            Assert.Equal("    agent again", Find<Label>(Application.OpenForms["MessageForm5"], "labelContent").Text);

            // After both closes with a zero argument, the news form is gone from OpenForms and the
            // shared table holds no entries.
            notices.TimerClose((int)MessageClass.MessageStyle.MessageForm_InstalledAgent, 0);
            notices.TimerClose((int)MessageClass.MessageStyle.MessageForm_RSS, 0);
            Assert.Null(Application.OpenForms["MessageForm7"]);
            Assert.Empty(MyResource.MessageformHashtable);
        }

        [Fact]
        public void NoticeTakesItsUpdaterTextFromTheLanguageFileAndClosesFromItsTitleBar()
        {
            var table = new System.Collections.Hashtable();
            var notice = new NoticeProbe(ref table);
            notice.ScrollShow();
            // wParam 2 selects the updater text, which comes from the language file rather than
            // from the caller.
            notice.Send(2);
            Assert.Equal("Could not check for updates: no Internet connection.", Find<Label>(notice, "labelContent").Text);
            Assert.NotNull(notice.ndGuiBackground);

            // The title-bar close must dispose the form and remove its entry from the table passed
            // by ref to the constructor.
            Click(Find<Control>(notice, "btn_close"));
            Assert.True(notice.IsDisposed);
            Assert.Empty(table);
        }

        [Fact]
        public void RssTipShowsItsTextAndItsMinimizeButtonHidesIt()
        {
            using (var tip = new RssLoadingTip())
            {
                tip.Show();
                tip.Reload();
                tip.SetText("Downloading", 0);
                Assert.Equal("Downloading", Find<Label>(tip, "lblText").Text);
                int shown = Screen.AllScreens[0].WorkingArea.Height - tip.Height;
                // The tip must sit at the bottom of the first screen's working area. For example,
                // with a 1040-pixel working area and a 100-pixel tip, Top must be between 936 and
                // 940.
                Assert.InRange(tip.Top, shown - 4, shown);
                Click(Find<Control>(tip, "btn_minimize"));
                Assert.False(tip.Visible);
            }
        }

        [Fact]
        public void PropertyCardEditsCancelsAndDeletes()
        {
            var label = new PropertyCardItem.LabelData { Id = 1, Text = "Mobile", Value = "m" };
            var value = new PropertyCardItem.PropertyData { Id = 2, Text = "13800138000", Value = "13800138000" };
            var card = new ProfileCard();
            var item = new PropertyCardItem(label, value, false);
            card.Add(item);
            int height = card.Height;

            item.DoEdit();
            Assert.Equal(PropertyCardItem.CardState.Edit, item.CurrentState);
            Assert.False(Find<TextBox>(item, "txbText").ReadOnly);
            item.PropertyText = "10086";
            item.ApplyChange();
            Assert.True(Find<TextBox>(item, "txbText").ReadOnly);
            Assert.Equal("10086", item.GetProperty().Text);

            // Cancelling after an applied change still restores the text the item was built with,
            // and returns it to Display.
            item.CancelChange();
            Assert.Equal(PropertyCardItem.CardState.Display, item.CurrentState);
            Assert.Equal("13800138000", item.PropertyText);

            // The two-argument constructor with a null label gives an item in the New state.
            var fresh = new PropertyCardItem(null, new PropertyCardItem.PropertyData { Text = "new" });
            Assert.Equal("new", fresh.PropertyText);
            Assert.Equal(PropertyCardItem.CardState.New, fresh.CurrentState);

            bool deleted = false;
            item.Delete += (s, e) => deleted = true;
            // Confirming the delete raises Delete and marks the item deleted. With its only item
            // gone, the card's height drops to 0.
            Click(Find<Control>(item, "ndPicDelConfirm"));
            Assert.True(deleted);
            Assert.Equal(PropertyCardItem.CardState.Delete, item.CurrentState);
            Assert.Equal(0, card.Height);
        }

        /// <summary>
        /// Invokes the protected Control.OnClick, which raises Click on any control, including
        /// picture boxes that have no PerformClick.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
