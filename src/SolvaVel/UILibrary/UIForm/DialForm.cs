/*
 * Shows a call window that switches between a dial pad panel and a caller information panel,
 * driven by telephony events from a shared socket message source. The constructor subscribes to
 * those events and to device disconnect, and FormClosing removes both subscriptions.
 * Instance_TapiEvent moves each event onto the UI thread and binds the form to the first call
 * handle it sees, stored in dialupPanel.ThisHandle. It then uses call state and call info messages
 * to fill the Ring fields, swap panels, start or end the call timer, or close the form. The
 * answer, hang-up, mute and refuse-SMS buttons all act on that same handle, and the SMS button
 * hands the call details to a background thread through the Send fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using System.Threading;

using SolvaVel.UILibrary.CustomControl;
using ResourceDll;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class DialForm : GuiBaseForm
    {
        /// <summary>
        /// Selects which of the two overlapping panels is visible. SetPanel stores any value in
        /// thisPanel, but a value other than these two leaves the panel visibility unchanged.
        /// </summary>
        public enum DialPanel
        {
            DialPanel = 0x1,
            DialInformation = 0x2
        }
        /// <summary>
        /// Single instance handed out by GetInstance. It is replaced only once the previous form is
        /// null or disposed.
        /// </summary>
        private static DialForm dialform = null;

        /// <summary>
        /// Set true by a Dialing state and false by an Offering state. The ConnectedID branch reads
        /// it to choose between the called address and the caller address.
        /// </summary>
        private bool stateDialing;

        /// <summary>
        /// Opens on the dial pad when no panel is given.
        /// </summary>
        public DialForm() : this(DialPanel.DialPanel) { }

        /// <summary>
        /// Used with BeginInvoke to re-enter Instance_Disconnect on the UI thread.
        /// </summary>
        private delegate void ConnectDelegate();
        /// <summary>
        /// Used with BeginInvoke to re-enter Instance_TapiEvent on the UI thread with the same
        /// sender and arguments.
        /// </summary>
        private delegate void TapiDelegate(object sender, WindowsMobile.TapiArgs args);
        /// <summary>
        /// Current panel. The key handlers forward input only while this is DialPanel, and caller
        /// ID messages are ignored while it is DialInformation.
        /// </summary>
        DialPanel thisPanel = DialPanel.DialPanel;

        /// <summary>
        /// Details of the current call, filled by LoadContactInfo or the outgoing ConnectedID
        /// branch and cleared on disconnect while the dial pad is shown. RingInformation is
        /// "name(number)" when a contact name exists, for example "Ann(5551234)", and otherwise
        /// just the number.
        /// </summary>
        string RingName = string.Empty;
        string RingNumber = string.Empty;
        string RingInformation = string.Empty;

        /// <summary>
        /// Copies of the Ring fields and the SMS text, taken when the refuse-SMS button is pressed.
        /// The send thread reads only these, so it keeps the values from the click even if the Ring
        /// fields are cleared afterwards.
        /// </summary>
        string SendName = string.Empty;
        string SendNumber = string.Empty;
        string SendInformation = string.Empty;
        string SendText = string.Empty;

        /// <summary>
        /// Controls are built and the panel applied before the form subscribes. The event sources
        /// are shared instances that hold a reference to this form until DialForm_FormClosing
        /// removes the handlers.
        /// </summary>
        public DialForm(DialPanel p)
        {
            InitializeComponent();

            this.SetPanel(p);
            WindowsMobile.SocketMessage.Instance.TapiEvent += new WindowsMobile.SocketMessage.TapiDelegate(this.Instance_TapiEvent);
            WindowsMobile.Device.Instance.Disconnect += new WindowsMobile.InactiveHandler(this.Instance_Disconnect);
        }

        /// <summary>
        /// Disconnect can be raised off the UI thread. BeginInvoke posts the same method back
        /// without waiting, and Close then runs on the UI thread.
        /// </summary>
        private void Instance_Disconnect()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ConnectDelegate(this.Instance_Disconnect));
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Removal works with new delegate objects, because delegates compare equal when they wrap
        /// the same method on the same target.
        /// </summary>
        private void DialForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowsMobile.SocketMessage.Instance.TapiEvent -= new WindowsMobile.SocketMessage.TapiDelegate(this.Instance_TapiEvent);
            WindowsMobile.Device.Instance.Disconnect -= new WindowsMobile.InactiveHandler(this.Instance_Disconnect);
        }

        public static DialForm GetInstance()
        {
            return GetInstance(DialPanel.DialPanel);
        }

        /// <summary>
        /// The panel argument is used only when a new form is created. A live existing form keeps
        /// its current panel, so callers must call SetPanel to change it.
        /// </summary>
        public static DialForm GetInstance(DialPanel p)
        {
            if (dialform == null || dialform.IsDisposed)
            {
                dialform = new DialForm(p);
            }
            return dialform;
        }

        /// <summary>
        /// DoEvents lets pending messages run, so the panel switch is painted at once. Only the
        /// caller information panel makes the form TopMost.
        /// </summary>
        public void SetPanel(DialPanel p)
        {
            this.thisPanel = p;
            switch (p)
            {
                case DialPanel.DialPanel:
                    this.dialInfoPanel.Visible = false;
                    this.dialupPanel.Visible = true;
                    this.TopMost = false;
                    Application.DoEvents();
                    return;

                case DialPanel.DialInformation:
                    this.dialInfoPanel.Visible = true;
                    this.dialupPanel.Visible = false;
                    // Each time the information panel is shown, mute is re-enabled and the refusal
                    // text is reloaded from configuration, which discards any earlier edits.
                    this.btnMute.Enabled = true;
                    this.textBoxSMS.Text = WindowsComputer.Config.RefuseContent;
                    this.TopMost = true;
                    Application.DoEvents();
                    return;
            }
        }

        public void ShowCall(WindowsMobile.ContactItem item, string strPhoneAddress)
        {
            this.LoadContactInfo(item, strPhoneAddress);
        }

        /// <summary>
        /// Builds labelContactInfo from up to three sections separated by blank lines: name, city,
        /// then work. For example, FileAs "Ann", no city and JobTitle "Dev" gives the name title
        /// plus "Ann", a blank line, then the work title plus "Dev".
        /// </summary>
        public void LoadContactInfo(WindowsMobile.ContactItem item, string strPhoneAddress)
        {
            // A missing contact or a contact with no image falls back to a resource image.
            if (item != null && item.Image != null)
            {
                this.picBoxPhoto.Image = item.Image;
            }
            else
            {
                this.picBoxPhoto.Image = ResourceDll.ResourceDll.GetInstance().GetImage("TQ");
            }

            // RingNumber takes the address even when it is null or empty.
            this.RingNumber = strPhoneAddress;

            // With no number, the SMS panel is disabled so no refusal can be sent. The number
            // label shows localized unknown text, and the name and information fields are cleared.
            if (string.IsNullOrEmpty(strPhoneAddress))
            {
                this.panelSMS.Enabled = false;
                this.labelNumber.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Var.Unknown");
                this.labelContactInfo.Text = string.Empty;
                this.RingInformation = this.RingName = string.Empty;
            }
            else
            {
                this.panelSMS.Enabled = true;
                this.labelNumber.Text = strPhoneAddress;
                string labelText = string.Empty;

                if (item != null && !string.IsNullOrEmpty(item.FileAs))
                {
                    // labelText is still empty at this point, so no separator is added before the
                    // name section.
                    if (!string.IsNullOrEmpty(labelText))
                    {
                        labelText += "\r\n\r\n";
                    }
                    labelText += selmevio.ndWin32.Resource.GetInstance().GetString("Contact.Label.FileAsTitle");
                    labelText += item.FileAs;
                    this.RingName = item.FileAs;
                    this.RingInformation = string.Format("{0}({1})", item.FileAs, strPhoneAddress);
                }
                else
                {
                    // Without a contact name, RingInformation is the bare number.
                    this.RingName = string.Empty;
                    this.RingInformation = strPhoneAddress;
                    this.labelNumber.Text = strPhoneAddress;
                }

                // Looks up a city for every non-empty number and reads City directly from the
                // result.
                string city = WindowsComputer.CallerLocation.Instance.GetLocationInfo(strPhoneAddress).City;

                if (!string.IsNullOrEmpty(city))
                {
                    if (!string.IsNullOrEmpty(labelText))
                    {
                        labelText += "\r\n\r\n";
                    }

                    labelText += selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Label.Coming");
                    labelText += city;
                }

                if (item != null)
                {
                    // The work title is added once when any of company, department or job title is
                    // set. Each present part is followed by a space.
                    if (!string.IsNullOrEmpty(item.CompanyName) || !string.IsNullOrEmpty(item.DepartMent) || !string.IsNullOrEmpty(item.JobTitle))
                    {
                        if (!string.IsNullOrEmpty(labelText))
                        {
                            labelText += "\r\n\r\n";
                        }
                        labelText += selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Label.Work");
                        if (!string.IsNullOrEmpty(item.CompanyName))
                        {
                            labelText += item.CompanyName + " ";
                        }
                        if (!string.IsNullOrEmpty(item.DepartMent))
                        {
                            labelText += item.DepartMent + " ";
                        }
                        if (!string.IsNullOrEmpty(item.JobTitle))
                        {
                            labelText += item.JobTitle + " ";
                        }
                    }
                }

                // TrimEnd removes the trailing space left by the last work part.
                this.labelContactInfo.Text = labelText.TrimEnd(' ');
            }
        }

        private void Instance_TapiEvent(object sender, WindowsMobile.TapiArgs args)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TapiDelegate(this.Instance_TapiEvent), new object[] { sender, args });
            }
            else
            {
                // Once a handle is bound, events from other handles are ignored. While it is 0
                // every event passes, so the first Dialing or Offering event can claim the handle.
                if ((this.dialupPanel.ThisHandle != 0) && (this.dialupPanel.ThisHandle != args.hDevice))
                {
                    return;
                }
                switch (args.Message)
                {
                    case WindowsMobile.TapiMessage.LineCallState:
                        switch (((WindowsMobile.TapiCallState)args.dwParam1))
                        {
                            // Outgoing call: binds the handle if none is bound yet and marks the
                            // call as dialed.
                            case WindowsMobile.TapiCallState.Dialing:
                                if (this.dialupPanel.ThisHandle == 0)
                                {
                                    this.dialupPanel.ThisHandle = args.hDevice;
                                }
                                this.stateDialing = true;
                                return;

                            // Incoming call: binds the handle and marks the call as not dialed.
                            // The break reaches the return after the inner switch.
                            case WindowsMobile.TapiCallState.Offering:
                                if (this.dialupPanel.ThisHandle == 0)
                                {
                                    this.dialupPanel.ThisHandle = args.hDevice;
                                }
                                this.stateDialing = false;
                                break;

                            // Ignored when no handle is bound. Otherwise starts the dial pad timer
                            // with the current call text and returns to the dial pad.
                            case WindowsMobile.TapiCallState.Connected:
                                {
                                    if (this.dialupPanel.ThisHandle == 0)
                                    {
                                        return;
                                    }
                                    this.dialupPanel.BeginTimer(this.RingInformation);
                                    this.SetPanel(DialPanel.DialPanel);
                                    return;
                                }
                            // Counts every open DialForm, this one included. With two or more,
                            // this form closes without resetting anything.
                            case WindowsMobile.TapiCallState.Disconnected:
                                {
                                    if (this.dialupPanel.ThisHandle == 0)
                                    {
                                        return;
                                    }
                                    int count = 0;
                                    foreach (Form form in Application.OpenForms)
                                    {
                                        if (form.GetType() == typeof(DialForm))
                                        {
                                            count++;
                                        }
                                    }
                                    if (count >= 2)
                                    {
                                        this.Close();
                                        return;
                                    }
                                    // Resets the handle so the next Dialing or Offering event can
                                    // bind a new call.
                                    this.dialupPanel.ThisHandle = 0;
                                    if (this.thisPanel == DialPanel.DialPanel)
                                    {
                                        this.SetPanel(DialPanel.DialPanel);
                                        // EndTimer receives RingInformation before the fields are
                                        // cleared, so the clearing must stay after this call.
                                        this.dialupPanel.EndTimer(this.RingInformation);

                                        this.RingInformation = string.Empty;
                                        this.RingName = string.Empty;
                                        this.RingNumber = string.Empty;
                                    }
                                    else
                                    {
                                        // When the disconnect arrives while the information panel
                                        // is shown, the form closes instead of returning to the
                                        // dial pad.
                                        this.Close();
                                    }
                                    return;
                                }
                        }
                        return;

                    case WindowsMobile.TapiMessage.LineCallInfo:
                        switch (((WindowsMobile.TapiCallInfo)args.dwParam1))
                        {
                            // Skipped once the information panel is showing, so repeated caller ID
                            // messages do not reload it. Otherwise it looks up the caller's
                            // contact, fills the labels and shows the information panel.
                            case WindowsMobile.TapiCallInfo.CallerID:
                                {
                                    if (this.thisPanel == DialPanel.DialInformation)
                                    {
                                        return;
                                    }
                                    string address = string.Empty;
                                    address = args.CallerAddress;
                                    WindowsMobile.ContactItem item = WindowsComputer.ContactCache.Instance.GetItemByAddress(address);

                                    this.LoadContactInfo(item, address);
                                    this.SetPanel(DialPanel.DialInformation);
                                    return;
                                }
                            // On an outgoing call, only the Ring fields and the dial pad's
                            // BeginDial text are updated. On an incoming call it behaves like
                            // CallerID.
                            case WindowsMobile.TapiCallInfo.ConnectedID:
                                {
                                    if (this.thisPanel == DialPanel.DialInformation)
                                    {
                                        return;
                                    }
                                    string strAddress = string.Empty;
                                    if (this.stateDialing)
                                    {
                                        strAddress = args.CalledAddress;
                                    }
                                    else
                                    {
                                        strAddress = args.CallerAddress;
                                    }
                                    WindowsMobile.ContactItem item = WindowsComputer.ContactCache.Instance.GetItemByAddress(strAddress);

                                    if (this.stateDialing)
                                    {
                                        this.RingNumber = strAddress;
                                        if (item != null && !string.IsNullOrEmpty(item.FileAs))
                                        {
                                            this.RingName = item.FileAs;
                                            this.RingInformation = string.Format("{0}({1})", item.FileAs, strAddress);
                                        }
                                        else
                                        {
                                            this.RingName = string.Empty;
                                            this.RingInformation = strAddress;
                                        }
                                        this.dialupPanel.BeginDial(this.RingInformation);
                                    }
                                    else
                                    {
                                        this.LoadContactInfo(item, strAddress);
                                        this.SetPanel(DialPanel.DialInformation);
                                    }
                                    return;
                                }
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// Answers the call on the bound handle.
        /// </summary>
        private void btnCall_Click(object sender, EventArgs e)
        {
            WindowsMobile.Call.LineAnswer(this.dialupPanel.ThisHandle);
        }

        private void btnHandUp_Click(object sender, EventArgs e)
        {
            // Drops the call on the bound handle. The disconnect event that follows does the panel
            // switch or close.
            WindowsMobile.Call.LineDrop(this.dialupPanel.ThisHandle);
        }

        private void btnMute_Click(object sender, EventArgs e)
        {
            // The button is disabled only when RingMute reports success, so a failed mute can be
            // tried again.
            if (WindowsMobile.Call.RingMute())
            {
                this.btnMute.Enabled = false;
            }
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            // Drops TopMost, then copies the call details before LineDrop. The disconnect that
            // follows can clear the Ring fields or close the form.
            this.TopMost = false;
            this.SendName = this.RingName;
            this.SendNumber = this.RingNumber;
            this.SendInformation = this.RingInformation;
            this.SendText = this.textBoxSMS.Text;
            WindowsMobile.Call.LineDrop(this.dialupPanel.ThisHandle);
            // The prompt and the send run on a new thread, so the click handler returns right
            // after the hang-up.
            Thread thread = new Thread(new ThreadStart(this.IsSendMessage));
            thread.Start();
        }

        private void IsSendMessage()
        {
            // Does nothing when there is no number. The localized format receives the call
            // information as {0} and the message text as {1}.
            if (!string.IsNullOrEmpty(this.SendNumber))
            {
                string msg = this.SendText;
                string message = string.Format(selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Message.Refuse"), this.SendInformation, msg);
                // The message is sent only when the user answers Yes, to a single recipient made
                // from the copied name and number.
                if (DialogResult.Yes == MessageBox.Show(message, selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Message.RevertInfo"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    List<WindowsMobile.SMSContact> list = new List<WindowsMobile.SMSContact>();
                    // The name may be empty when the number has no contact entry.
                    list.Add(new WindowsMobile.SMSContact(this.SendName, this.SendNumber));
                    WindowsMobile.SMS.SendMessage(list, msg);
                }
            }
        }

        /// <summary>
        /// Applies localized texts for the window title, the header label and the SMS button label.
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();

            this.Text = MyResource.GetString("Dial.Text");

            this.labelTitle.Text = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Label.PhoneIN");
            this.btnSendSMS.LabelText = selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Label.RefuseSMS");

        }

        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();

            // The window background is read by DialForm_Resize to shape the window region.
            ndGuiBackground = MyResourceDLL.GetImage("background_white_small");

            this.panelFrame.BackgroundImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringframe");
            // Each picture button gets pressed, hover and normal images from the skin resources.
            this.btnDial.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringdial_d");
            this.btnDial.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringdial_h");
            this.btnDial.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringdial");

            this.btnHangUp.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringdialup_d");
            this.btnHangUp.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringdialup_h");
            this.btnHangUp.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringdialup");

            this.btnMute.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringmute_d");
            this.btnMute.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringmute_h");
            this.btnMute.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringmute");

            this.btnSendSMS.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringsms_d");
            this.btnSendSMS.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringsms_h");
            this.btnSendSMS.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringsms");

            this.panelSMS.BackgroundImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringpanelsms");
            this.btnSendSMS.BackgroundImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("ringsms");

            this.btn_minimize.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize_d");
            this.btn_minimize.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize_h");
            this.btn_minimize.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("minimize");
                             
            this.btn_maximize.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize_d");
            this.btn_maximize.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize_h");
            this.btn_maximize.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("maximize");

            this.btn_close.MouseDownImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_d");
            this.btn_close.MouseHoverImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close_h");
            this.btn_close.MouseLeaveImage = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetImage("close");

            // Recomputes the window region right away, because the background image has just been
            // replaced.
            DialForm_Resize(this, new EventArgs());
        }

        /// <summary>
        /// Write-only. The value is passed through GetMatchPhoneNumber before the dial pad stores
        /// it.
        /// </summary>
        public string TelNumber
        {
            set
            {
                this.dialupPanel.TelNumber = this.dialupPanel.GetMatchPhoneNumber(value);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see keys before its child controls. Keys reach the dial pad
        /// only while it is the active panel.
        /// </summary>
        private void Dial_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.thisPanel == DialPanel.DialPanel)
            {
                dialupPanel.KeyDown(sender, e);
            }
        }

        private void Dial_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.thisPanel == DialPanel.DialPanel)
            {
                dialupPanel.KeyUp(sender, e);
            }
        }

        private void Dial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.thisPanel == DialPanel.DialPanel)
            {
                dialupPanel.KeyPress(sender, e);
            }
        }

        /// <summary>
        /// The wait cursor covers the dial pad's SetData call. The disposal check avoids work on a
        /// form closed before Load ran.
        /// </summary>
        private void DialForm_Load(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.dialupPanel.SetData();
            this.Cursor = Cursors.Default;

            if (this.thisPanel == DialPanel.DialInformation)
            {
                // Fades in the information panel: opacity starts at 0 and rises by 0.01 per 10 ms
                // step, about 100 steps or one second plus message handling. Disposal is checked
                // on each step because DoEvents can run a close in between.
                this.Opacity = 0.0;
                Application.DoEvents();
                while (this.Opacity < 1.0)
                {
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    this.Opacity += 0.01;
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Shapes the window from the current background image on every resize.
        /// </summary>
        private void DialForm_Resize(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion((Control)this, ndGuiBackground);
        }
    }
}
