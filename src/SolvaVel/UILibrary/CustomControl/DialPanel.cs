/*
 * A dial-pad user control. Digit presses, from the picture buttons or from KeyDown/KeyUp, append
 * to labelNumber, and each text change rebuilds lvwList with contact fields whose keypad-digit
 * forms contain the typed digits. btnCall's Tag switches between "call" and "handup" through
 * SetDialButton, and buttonEvent dispatches on that Tag. BeginDial, BeginTimer and EndTimer drive
 * the display. BeginTimer records fStartTime and starts timerDial, whose ticks draw the elapsed
 * hh:mm:ss as digit images. EndTimer stops the clock and returns to number entry after 3 seconds.
 * ThisHandle, when nonzero, makes digits go to the line and hang-up drop it, and IsPassDown stops
 * repeated KeyDown events from adding digits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data;
using Microsoft.VisualBasic;
using selmevio.ndWin32;
using selmevio.ndWin32.MyPCSuite;
using WindowsComputer;
using WindowsMobile;
using SolvaVel.UILibrary.Properties;

namespace SolvaVel.UILibrary.CustomControl
{
    //*********************************************
    // 拨号按键面板控件
    //*********************************************
    public partial class DialPanel : UserControl
    {
        #region 属性

        /// <summary>
        /// 当前拨号界面模式
        /// </summary>
        public enum DialState
        {
            /// <summary>
            /// 拨号状态
            /// </summary>
            DialNumber = 1,

            /// <summary>
            /// 通话状态
            /// </summary>
            DialTimer = 2
        }

        /// <summary>
        /// 按钮模式
        /// </summary>
        public enum DialButton
        {
            /// <summary>
            /// 拨号按钮
            /// </summary>
            DialDial = 1,

            /// <summary>
            /// 挂断按键
            /// </summary>
            DialDialUp = 2
        }

        /// <summary>
        /// 当前拨号文本
        /// </summary>
        public string TelNumber
        {
            // There is no getter. The value goes straight to labelNumber, so all the list
            // filtering and length limits in labelNumber_TextChanged apply to it.
            set
            {
                // Setting Text raises labelNumber_TextChanged, which reloads lvwList from this
                // value and cuts it to 28 characters if it is longer.
                this.labelNumber.Text = value;
                // Making labelNumber visible raises labelNumber_VisibleChanged, which calls
                // ShowLabel; with empty text and no active handle, that can switch straight back
                // to the last-call view.
                if (this.labelNumber.Visible == false)
                {
                    this.labelInfo.Visible = false;
                    this.labelNumber.Visible = true;
                }
            }
        }

        /// <summary>
        /// 当前拨号按钮模式
        /// </summary>
        public string CallText
        {
            set
            {
                // Only the caption drawn on btnCall changes; its Tag, and so what a click does, is
                // set by SetDialButton alone.
                this.btnCall.LabelText = value;
            }
        }

        /// <summary>
        /// 当前拨号界面模式
        /// </summary>
        private DialState thisState = DialState.DialNumber;

        /// <summary>
        /// 按钮模式
        /// </summary>
        public DialButton thisButton = DialButton.DialDial;

        /// <summary>
        /// 指定句柄
        /// </summary>
        private int thisHandle;

        /// <summary>
        /// Gets or sets this handle.
        /// </summary>
        /// <value>The this handle.</value>
        public int ThisHandle
        {
            get
            {
                return this.thisHandle;
            }
            // Zero means no active line: digits are only shown, holding 0 can turn it into "+",
            // and ShowLabel may show the last call. Nonzero sends digits through
            // Call.LineGenerateDigits, and a hang-up click passes this value to Call.LineDrop.
            set
            {
                this.thisHandle = value;
            }
        }

        /// <summary>
        /// 按钮状态
        /// </summary>
        private enum ButtonStyle
        {
            /// <summary>
            /// Click
            /// </summary>
            Click = 0,
            /// <summary>
            /// 鼠标按下
            /// </summary>
            Mousedown = 1,
            /// <summary>
            /// 鼠标松开
            /// </summary>
            Mouseup = 3
        }

        #endregion

        /// <summary>
        /// 获取键盘状态
        /// </summary>
        /// <param name="keystate">键盘状态缓冲区</param>
        /// <returns>返回值</returns>
        [DllImport("user32.dll", EntryPoint = "GetKeyboardState")]
        public static extern int GetKeyboardState(byte[] keystate);

        /// <summary>
        /// 虚拟键转换为Unicode字符
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ToUnicode")]
        public static extern int ToUnicode(uint uVirtKey, uint uScanCode, byte[] lpKeyState, StringBuilder lpChar, uint uFlags);

        /// <summary>
        /// Initializes a new instance of the <see cref="DialPanel"/> class.
        /// </summary>
        public DialPanel()
        {
            // Must run first, because the lines after it write to buttons and labels that
            // InitializeComponent creates.
            InitializeComponent();
            // Replaces the captions set by the designer with strings from the shared resource
            // instance.
            this.btnContact.LabelText = selmevio.ndWin32.Resource.GetInstance().GetString("UserControl.Label.Contact");
            this.btnClog.LabelText = selmevio.ndWin32.Resource.GetInstance().GetString("UserControl.Label.CallHistory");
            // Starts in number-entry mode, which also hides the clock images and resets their
            // digits to 0.
            this.SetDialState(DialState.DialNumber);
        }

        #region 设置拨号界面

        /// <summary>
        /// 设置拨号按钮
        /// </summary>
        /// <param name="btn">DialButton值</param>
        public void SetDialButton(DialButton btn)
        {
            // thisButton records the mode. The Tag set below is what buttonEvent and the Enter key
            // in KeyUp actually branch on.
            this.thisButton = btn;
            switch (btn)
            {
                case DialButton.DialDial:
                    // The three images btnCall shows when pressed, hovered and idle are swapped
                    // together, so the button always reflects its current Tag.
                    this.btnCall.MouseDownImage = Resources.CallButton_d;
                    this.btnCall.MouseHoverImage = Resources.CallButton_h;
                    this.btnCall.MouseLeaveImage = Resources.CallButton;
                    this.btnCall.Tag = "call";
                    break;
                case DialButton.DialDialUp:
                    this.btnCall.MouseDownImage = Resources.CallButtonR_d;
                    this.btnCall.MouseHoverImage = Resources.CallButtonR_h;
                    this.btnCall.MouseLeaveImage = Resources.CallButtonR;
                    // The handlers lowercase the Tag before dispatching, so it has to stay
                    // lowercase to match the "handup" case in buttonEvent.
                    this.btnCall.Tag = "handup";
                    break;
            }
        }

        /// <summary>
        /// 设置拨号界面状态
        /// </summary>
        /// <param name="state">DialState值</param>
        public void SetDialState(DialState state)
        {
            // Only the two DialState values change anything; thisState is stored in every case.
            this.thisState = state;
            switch (state)
            {
                // Entry mode shows labelNumber and the list and hides all eight clock pictures. It
                // then resets the six digit pictures to 0, so the next call starts showing
                // 00:00:00.
                case DialState.DialNumber:
                    this.labelInfo.Visible = false;
                    this.labelNumber.Visible = true;
                    this.lvwList.Visible = true;
                    this.picBoxH1.Visible = this.picBoxH2.Visible = this.picBoxM1.Visible = this.picBoxM2.Visible = this.picBoxS1.Visible = this.picBoxS2.Visible = this.picBoxP1.Visible = this.picBoxP2.Visible = false;
                    // Convert.ToInt32("0") is simply 0. SetPicBox skips the image load when a
                    // picture's Tag already holds 0.
                    this.SetPicBox(this.picBoxH1, Convert.ToInt32("0"));
                    this.SetPicBox(this.picBoxH2, Convert.ToInt32("0"));
                    this.SetPicBox(this.picBoxM1, Convert.ToInt32("0"));
                    this.SetPicBox(this.picBoxM2, Convert.ToInt32("0"));
                    this.SetPicBox(this.picBoxS1, Convert.ToInt32("0"));
                    this.SetPicBox(this.picBoxS2, Convert.ToInt32("0"));
                    break;
                // Call mode shows the status text in labelInfo and the clock, and hides the number
                // and the list. The digit pictures are left as they are, and timerDial updates
                // them.
                case DialState.DialTimer:
                    this.labelInfo.Visible = true;
                    this.labelNumber.Visible = false;
                    this.lvwList.Visible = false;
                    this.picBoxH1.Visible = this.picBoxH2.Visible = this.picBoxM1.Visible = this.picBoxM2.Visible = this.picBoxS1.Visible = this.picBoxS2.Visible = this.picBoxP1.Visible = this.picBoxP2.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 进入拨号状态
        /// </summary>
        /// <param name="value">The value.</param>
        public void BeginDial(string value)
        {
            // Switches btnCall to hang-up and shows the dialing text with the number. It neither
            // starts timerDial nor changes thisState.
            this.SetDialButton(DialButton.DialDialUp);
            this.labelInfo.ForeColor = Color.White;
            this.labelInfo.Text = string.Format("正在拨号...\r\n\r\n{0}", value);
            // Swaps the labels only when the info label is hidden; if it is already showing, just
            // its text changes.
            if (this.labelInfo.Visible == false)
            {
                this.labelInfo.Visible = true;
                this.labelNumber.Visible = false;
            }
        }

        /// <summary>
        /// 进入通话定时器状态
        /// </summary>
        /// <param name="value">The value.</param>
        public void BeginTimer(string value)
        {
            // If timerDial is already running, a repeated call does nothing, so fStartTime and the
            // displayed duration are not reset.
            if (this.timerDial.Enabled == false)
            {
                this.SetDialButton(DialButton.DialDialUp);
                // DateAndTime.Timer gives the seconds since midnight as a double; timerDial_Tick
                // subtracts this start value to get the elapsed time.
                this.fStartTime = DateAndTime.Timer;
                this.labelInfo.Text = string.Format("已拨通:\r\n\r\n{0}", value);
                // timerDial fires every 1000 ms, as set in the designer, and each tick redraws the
                // clock from fStartTime.
                this.timerDial.Start();
                this.SetDialState(DialState.DialTimer);
            }
        }

        /// <summary>
        /// 结束通话定时器状态
        /// </summary>
        /// <param name="value">The value.</param>
        public void EndTimer(string value)
        {
            // Sets btnCall back to "call", shows the end-of-call text and stops the clock. A
            // one-shot timer then restores number entry after 3000 ms.
            this.SetDialButton(DialButton.DialDial);
            this.labelInfo.Text = string.Format("呼叫结束:\r\n\r\n{0}", value);
            this.timerDial.Stop();
            // Each EndTimer call creates its own timer. timerState_Tick stops it on its first
            // tick, so each one fires once.
            var timerDate = new System.Windows.Forms.Timer();
            timerDate.Interval = 3000;
            timerDate.Tick += new EventHandler(this.timerState_Tick);
            timerDate.Start();
        }

        /// <summary>
        /// 进入拨号状态定时器
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The e.</param>
        private void timerState_Tick(object sender, EventArgs e)
        {
            // sender is the timer created in EndTimer. Stopping it here keeps it from firing again
            // every 3 seconds.
            var timerDate = sender as System.Windows.Forms.Timer;
            timerDate.Stop();
            // Clearing the text raises TextChanged, which reloads the full list and runs
            // ShowLabel. SetDialState then puts the panel back into entry mode.
            this.labelNumber.Text = string.Empty;
            this.SetDialState(DialState.DialNumber);
        }

        /// <summary>
        /// 拨打定时器
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The e.</param>
        private void timerDial_Tick(object sender, EventArgs e)
        {
            // Splits the elapsed whole seconds into two-digit hours, minutes and seconds, one
            // picture per digit. For example, 3725 s gives hours 3725/3600 = 1, minutes
            // (3725%3600)/60 = 2 and seconds 3725%60 = 5, shown as 01:02:05.
            double dTime;
            int iTime, tmpValue, value;
            dTime = DateAndTime.Timer;
            // The cast drops the fraction, so the display moves only on whole seconds.
            iTime = (int)(dTime - this.fStartTime);
            tmpValue = iTime / 3600;
            value = tmpValue / 10;
            this.SetPicBox(this.picBoxH1, value);
            value = tmpValue % 10;
            this.SetPicBox(this.picBoxH2, value);
            tmpValue = (iTime % 3600) / 60;
            value = tmpValue / 10;
            this.SetPicBox(this.picBoxM1, value);
            value = tmpValue % 10;
            this.SetPicBox(this.picBoxM2, value);
            tmpValue = iTime % 60;
            value = tmpValue / 10;
            this.SetPicBox(this.picBoxS1, value);
            value = tmpValue % 10;
            this.SetPicBox(this.picBoxS2, value);
        }

        /// <summary>
        /// 获取数字路径
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>返回文件路径</returns>
        private Bitmap GetNumber(int value)
        {
            try
            {
                // The resource name is built from the digit; for example, 7 gives "HH_HOME_7", the
                // same family as HH_HOME_0 used in the designer.
                object myImage = Properties.Resources.ResourceManager.GetObject("HH_HOME_" + value, Properties.Resources.Culture);
                // Any exception from the lookup or the cast is swallowed, and the method then
                // returns null, leaving the picture blank.
                return (Bitmap)myImage;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// 设置图像
        /// </summary>
        /// <param name="pic">控件</param>
        /// <param name="value">值</param>
        private void SetPicBox(PictureBox pic, int value)
        {
            // Tag caches the digit last drawn, so the image is reloaded only when the digit
            // changes; on most ticks only picBoxS2 changes. The designer sets no Tag on these
            // pictures, so the first call always loads an image.
            if (pic.Tag == null || (int)pic.Tag != value)
            {
                pic.Image = GetNumber(value);
                pic.Tag = value;
            }
        }

        #endregion

        #region 处理字符串

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData()
        {
            // Rebuilds the contact list from whatever is currently typed, the same way a text
            // change does.
            this.LoadList(this.labelNumber.Text);
        }

        /// <summary>
        /// 将任何字符类型转换为数字 
        /// </summary>
        /// <param name="strChar">字符串</param>
        /// <returns>返回字符数字</returns>
        private string CharToNumber(string strChar)
        {
            // Keeps only characters with codes 48 to 59, which are '0' to '9' plus ':' and ';'.
            // "+86*12#3", for example, becomes "86123", so '+', '*' and '#' never take part in
            // matching.
            string strNumber = string.Empty;
            for (int i = 0; i < strChar.Length; i++)
            {
                // Each one-character substring becomes a char, which is then widened to its int
                // code for the range test.
                int tChar = Convert.ToChar(strChar.Substring(i, 1));
                if (tChar >= 48 && tChar <= 59)
                {
                    strNumber = strNumber + strChar.Substring(i, 1);
                }
            }

            return strNumber;
        }

        /// <summary>
        /// ListView操作
        /// </summary>
        /// <param name="Column">Listview列</param>
        /// <param name="objListView">objListView</param>
        private void ListViewSort(int Column, ListView objListView)
        {
            // 获取当前列表的排序规则 
            var objSorter = objListView.ListViewItemSorter as ListViewItemComparer;

            // 默认为升序排列 
            SortOrder CurSortOrder = SortOrder.Ascending;

            // 判断排序规则是否为空 
            if (objSorter != null)
            {
                // 如果点击的是一个列 
                if (Column == objSorter.Column)
                {
                    // 则判断依据前列的排序方式来确定当前列的排序方式 
                    switch (objSorter.SortOrder)
                    {
                        // 如果是按升序排列,则当前排序规则为降序排列 
                        case SortOrder.Ascending:
                            CurSortOrder = SortOrder.Descending;
                            break;

                        // 如果原来按降序排列，则现在的排序方式为升序排列 
                        case SortOrder.Descending:
                            CurSortOrder = SortOrder.Ascending;
                            break;

                        // 否则，将排序方式设置为不排序状态 
                        default:
                            CurSortOrder = SortOrder.None;
                            break;
                    }
                }
                else
                {
                    // 点击了一个不同的列,则将不同于点击列的其它列的图标设置为-1 
                    objListView.Columns[objSorter.Column].ImageIndex = -1;
                }
            }

            /*
             * 为ListView指定排序规则,并且指定依照点击列进行排序，
             * 排序的规则是根据 objCompare 中的代码进行比较,并由 CurSortOrder 的值来确定排序方式
             */
            try
            {
                // LoadList calls this with -1 before adding rows, so nothing is re-sorted on every
                // Add, and with 0 afterwards. Because the sorter was cleared first, objSorter is
                // null on the second call and the order stays Ascending.
                if (Column == -1)
                {
                    objListView.ListViewItemSorter = null;
                }
                else
                {
                    // The indexer throws for a column that does not exist, and the catch below
                    // then leaves the list unsorted instead of failing.
                    var curColumn = objListView.Columns[Column];
                    objListView.ListViewItemSorter = new ListViewItemComparer(Column, CurSortOrder);
                }
            }
            catch (Exception)
            {
                objListView.ListViewItemSorter = null;
            }
        }
        #endregion

        #region 匹配拨号盘

        /// <summary>
        /// 键转换数字
        /// </summary>
        /// <param name="chName">键字符</param>
        /// <returns>返回转换后字符串</returns>
        private string Char2Number(char chName)
        {
            // Maps a lowercase letter to its phone-keypad digit (abc=2 … wxyz=9). Any other
            // character, including uppercase letters, digits and '+', is returned unchanged, so
            // callers lowercase their input first.
            switch (chName)
            {
                case 'a':
                case 'b':
                case 'c':
                    return "2";
                case 'd':
                case 'e':
                case 'f':
                    return "3";
                case 'g':
                case 'h':
                case 'i':
                    return "4";
                case 'j':
                case 'k':
                case 'l':
                    return "5";
                case 'm':
                case 'n':
                case 'o':
                    return "6";
                case 'p':
                case 'q':
                case 'r':
                case 's':
                    return "7";
                case 't':
                case 'u':
                case 'v':
                    return "8";
                case 'w':
                case 'x':
                case 'y':
                case 'z':
                    return "9";
                default:
                    return chName.ToString();
            }
        }

        /// <summary>
        /// 键转换数字
        /// </summary>
        /// <param name="strName">名键字符串</param>
        /// <returns>返回转换后字符串</returns>
        private string String2Number(string strName)
        {
            // Converts a string one character at a time through Char2Number; "zhang", for example,
            // becomes "94264".
            string tempNumber = string.Empty;
            for (int i = 0; i < strName.Length; i++)
            {
                tempNumber = tempNumber + Char2Number(strName[i]);
            }

            return tempNumber;
        }

        /// <summary>
        /// 获取填充字符串
        /// </summary>
        /// <param name="strChar">键字符</param>
        private void LoadList(string strChar)
        {
            // Empties the list and removes its sorter. BeginUpdate holds off repainting until
            // EndUpdate, after all rows are added.
            this.lvwList.Items.Clear();
            this.ListViewSort(-1, this.lvwList);
            this.lvwList.BeginUpdate();
            // Only the digits of the typed text are used for matching. When there are none, every
            // non-empty field of every contact is listed.
            string strChName = this.CharToNumber(strChar);
            foreach (var contactPair in ContactCache.Instance.Contacts)
            {
                ContactItem tempContact = contactPair.Value;
                string fileAs = tempContact.FileAs;
                // Every PIMTP_CONTACT value is tried as a field, and each field with non-empty
                // text becomes its own row, so one contact can appear several times.
                foreach (PIMTP_CONTACT value in Enum.GetValues(typeof(PIMTP_CONTACT)))
                {
                    string bEach = tempContact.GetItem(value);
                    if (!string.IsNullOrEmpty(bEach))
                    {
                        // A row is kept if the typed digits occur in any of three forms: the
                        // lowercased GB2PY.getFirstPY result for FileAs mapped through
                        // String2Number, the same for getAllPY, or the raw field text. Each later
                        // form is tried only when the earlier one fails.
                        if (strChName.Length > 0)
                        {
                            string fileAsFirstPy = GB2PY.getFirstPY(fileAs).ToLower();
                            string firstPYNum = this.String2Number(fileAsFirstPy);
                            if (firstPYNum.IndexOf(strChName) == -1)
                            {
                                string fileAsPy = GB2PY.getAllPY(fileAs).ToLower();
                                string tempNum = this.String2Number(fileAsPy);

                                // 全拼条件
                                if (tempNum.IndexOf(strChName) == -1)
                                {
                                    // 拨打号码
                                    string number = bEach as string;
                                    // The raw field is searched as it is, without removing
                                    // non-digits, so a field "138-1234" does not match a typed
                                    // "1381" at this step.
                                    if (number.IndexOf(strChName) == -1)
                                    {
                                        // Skips only this field; the contact's other fields are
                                        // still tested.
                                        continue;
                                    }
                                }
                            }
                        }

                        string tempNumber = bEach as string;
                        // The row text is "FileAs(field)". Tag keeps the raw field text, which the
                        // call button and a double-click dial.
                        var lvi = this.lvwList.Items.Add(fileAs + "(" + tempNumber + ")");
                        lvi.Tag = tempNumber;
                        // The second column holds the label that ContactClass.GetlabelName gives
                        // for the field type.
                        lvi.SubItems.Add(ContactClass.GetlabelName(value));
                    }
                }
            }

            // Sorts ascending by the first column (see ListViewSort), so rows are ordered by the
            // "FileAs(field)" text.
            this.ListViewSort(0, this.lvwList);
            this.lvwList.EndUpdate();
            // Widths are recalculated after the row count changes, because the space a scrollbar
            // needs depends on it.
            this.SetColumnsWidth();
        }

        /// <summary>
        /// 设置列高
        /// </summary>
        private void SetColumnsWidth()
        {
            int tempWidth;
            // Position.Y of the second row gives one row height; that height times the row count
            // estimates whether the rows overflow the list. For example, 18 × 5 = 90 > 75 gives
            // 315 − 184 − 22 = 109; otherwise the second column gets 315 − 184 − 5 = 126.
            if (this.lvwList.Items.Count > 1)
            {
                if (this.lvwList.Items[1].Position.Y * this.lvwList.Items.Count > this.lvwList.Height)
                {
                    tempWidth = this.lvwList.Width - this.columnHeader1.Width - 22;
                    // Assigns only when the width differs, so the column is not laid out again for
                    // nothing.
                    if (this.columnHeader2.Width != tempWidth)
                    {
                        this.columnHeader2.Width = tempWidth;
                    }

                    return;
                }
            }

            tempWidth = this.lvwList.Width - this.columnHeader1.Width - 5;
            if (this.columnHeader2.Width != tempWidth)
            {
                this.columnHeader2.Width = tempWidth;
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 时间差
        /// </summary>
        private double fStartTime;

        /// <summary>
        /// IsPassDown 设置
        /// </summary>
        private bool IsPassDown;

        /// <summary>
        /// 字体大小
        /// </summary>
        private float FontSize;

        /// <summary>
        /// 开启原始表单
        /// </summary>
        /// <param name="frm">表单窗口</param>
        private void OpenForm(Form frm)
        {
            // If a form of the same type is already open, it is brought to the front and frm is
            // never shown. Otherwise frm itself is shown.
            foreach (Form tempForm in Application.OpenForms)
            {
                if (tempForm.GetType() == frm.GetType())
                {
                    tempForm.Activate();
                    return;
                }
            }

            frm.Show();
        }

        /// <summary>
        /// 拨打电话
        /// </summary>
        /// <param name="strPhoneNumber">电话号码</param>
        private void MakeCall(string strPhoneNumber)
        {
            // 输入内容不正确
            if (strPhoneNumber == string.Empty)
            {
                // An empty number shows a red, centered error and returns before any device query
                // or dialing.
                this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
                this.labelInfo.ForeColor = Color.Red;
                this.labelInfo.Text = selmevio.ndWin32.MyPCSuite.MyResource.GetString("Contact.Call.Error3");
                return;
            }

            // isReady stays true when DeviceInformation has no Line entry, so in that case dialing
            // is attempted without any further check.
            bool isReady = true;
            bool isNoSIM = false;
            DeviceInformation.ClearAllInfo();
            if (DeviceInformation.Contains(DeviceInformation.Line))
            {
                // The Line value is read as a bool. A false value, or a missing Subscriber entry,
                // marks the phone not ready; the flag's value then chooses the message below.
                isNoSIM = Convert.ToBoolean(DeviceInformation.Line);

                // 如果线路状态为否，或者没有IMSI读取到值
                if (!isNoSIM || !DeviceInformation.Contains(DeviceInformation.Subscriber))
                {
                    isReady = false;
                }
            }

            // 手机已经准备就绪
            if (isReady)
            {
                this.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
                Call.TAPIERR ret;
                // On success the display is not changed here. On failure the TAPI error comes back
                // in ret.
                if (Call.LineMakeCall(strPhoneNumber, out ret))
                {
                    return;
                }

                // 拨号错误
                this.labelInfo.ForeColor = Color.Red;
                // "%s" in the resource text is replaced by the number, and then the error's enum
                // name is appended with its "TAPIERR_" prefix removed; a name such as TAPIERR_ABC
                // adds "ABC".
                this.labelInfo.Text = selmevio.ndWin32.MyPCSuite.MyResource.GetString("Contact.Call.Error2").Replace("%s",
                    strPhoneNumber) + ret.ToString().Replace("TAPIERR_", string.Empty);
                if (!this.labelInfo.Visible)
                {
                    this.labelInfo.Visible = true;
                    this.labelNumber.Visible = false;
                }
            }
            else
            {
                // 手机没有就绪
                this.labelInfo.ForeColor = Color.Red;
                // A false Line value gives the DialError text with the number filled in. A true
                // Line value with no Subscriber entry gives the DialNoSIM text.
                if (!isNoSIM)
                {
                    this.labelInfo.Text = string.Format(selmevio.ndWin32.Resource.GetInstance().GetString("UserControl.Label.DialError"), strPhoneNumber);
                }
                else
                {
                    // 未插入SIM卡
                    this.labelInfo.Text = string.Format(selmevio.ndWin32.Resource.GetInstance().GetString("UserControl.Label.DialNoSIM"));
                }

                if (!this.labelInfo.Visible)
                {
                    this.labelInfo.Visible = true;
                    this.labelNumber.Visible = false;
                }
            }
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="strTag">控件Tag</param>
        /// <param name="style">ButtonStyle类型</param>
        private void buttonEvent(string strTag, ButtonStyle style)
        {
            // The one dispatcher for the mouse and keyboard paths. Click handles contact, history,
            // call and hand-up, and digits do nothing on click. Mousedown adds digits and starts
            // the hold timers, and Mouseup ends those holds.
            switch (style)
            {
                case ButtonStyle.Click:
                    {
                        Form frm = null;
                        switch (strTag)
                        {
                            case "0":
                                break;
                            case "1":
                                break;
                            case "2":
                                break;
                            case "3":
                                break;
                            case "4":
                                break;
                            case "5":
                                break;
                            case "6":
                                break;
                            case "7":
                                break;
                            case "8":
                                break;
                            case "9":
                                break;
                            case "*":
                                break;
                            case "#":
                                break;
                            case "back":
                                break;

                            // Uses OpenForm, so a second click brings an open ContactForm to the
                            // front instead of opening another.
                            case "contact":
                                frm = new UIForm.ContactForm();
                                this.OpenForm(frm);
                                break;
                            case "history":
                                frm = new UIForm.CallLogForm();
                                this.OpenForm(frm);
                                break;
                            case "call":
                                // The number is chosen in this order: the selected list row's Tag;
                                // otherwise, when nothing is typed, the last-call number that
                                // ShowLabel stored in labelInfo.Tag; otherwise the typed text. The
                                // designer sets labelInfo.Tag to "", so with nothing typed and no
                                // call log, MakeCall gets an empty string.
                                string phoneNumber = string.Empty;
                                if (this.lvwList.SelectedItems.Count > 0)
                                {
                                    phoneNumber = this.lvwList.SelectedItems[0].Tag.ToString();
                                }
                                else if (this.labelNumber.Text.Length == 0 && this.labelInfo.Tag.ToString().Length > 0)
                                {
                                    phoneNumber = this.labelInfo.Tag.ToString();
                                }
                                else
                                {
                                    phoneNumber = this.labelNumber.Text;
                                }

                                this.MakeCall(phoneNumber);
                                break;
                            case "handup":
                                // Drops the line whose handle is in ThisHandle. The display is not
                                // changed here.
                                Call.LineDrop(this.ThisHandle);
                                break;
                        }
                    }

                    break;
                case ButtonStyle.Mousedown:
                    switch (strTag)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "9":
                        case "*":
                        case "#":
                            // Adds the digit on press, not release. The text change reloads the
                            // filtered list.
                            this.labelNumber.Text += strTag;
                            // During a call the same digit is also passed to
                            // Call.LineGenerateDigits.
                            if (this.ThisHandle != 0)
                            {
                                Call.LineGenerateDigits(this.ThisHandle, strTag);
                            }
                            else if (strTag == "0" && this.labelNumber.Text == strTag)
                            {
                                this.timer0ToPlus.Start();
                            }

                            break;
                        case "back":
                            // Back does nothing on press except start a 1000 ms timer. A release
                            // before it fires deletes one character; a longer hold clears the
                            // whole number.
                            this.timerBackAll.Start();
                            break;
                        case "contact":
                            break;
                        case "history":
                            break;
                        case "call":
                            break;
                    }

                    break;
                case ButtonStyle.Mouseup:
                    switch (strTag)
                    {
                        case "0":
                            // A release before 800 ms stops the timer, so the 0 stays a 0.
                            this.timer0ToPlus.Stop();
                            break;
                        case "back":
                            if (this.labelNumber.Text.Length > 0)
                            {
                                // Removes the last character. After a long hold that already
                                // cleared the number, the text is empty and nothing more is
                                // removed.
                                this.labelNumber.Text = this.labelNumber.Text.Substring(0, this.labelNumber.Text.Length - 1);
                            }

                            // The back timer is stopped here, so clearing stops once the key is
                            // released.
                            this.timerBackAll.Stop();
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// 长按0键转换为+号
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timer0ToPlus_Tick(object sender, EventArgs e)
        {
            // Only a trailing "0" is replaced. Later ticks while the key is still held find "+"
            // and change nothing.
            if (this.labelNumber.Text.Substring(this.labelNumber.Text.Length - 1) == "0")
            {
                this.labelNumber.Text = this.labelNumber.Text.Substring(0, this.labelNumber.Text.Length - 1) + "+";
            }
        }

        /// <summary>
        /// 长按退格键清空号码
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timerBackAll_Tick(object sender, EventArgs e)
        {
            // Keeps clearing every second for as long as back is held; after the first tick the
            // text is already empty.
            this.labelNumber.Text = string.Empty;
        }

        /// <summary>
        /// 返回按键字符串值
        /// </summary>
        /// <param name="key">键盘拨号盘按键</param>
        /// <returns>返回获取的按键字符串</returns>
        public string KeyCodeToString(Keys key)
        {
            char chKey;
            // Keys.A–Z and Keys.D0–D9 have the same values as their ASCII characters, so
            // converting the enum gives the character directly. Keys.K gives "K", and Keys.D5
            // gives "5".
            if ((int)key >= (int)Keys.A && (int)key <= (int)Keys.Z)
            {
                chKey = Convert.ToChar(key);
                return chKey.ToString();
            }
            else if ((int)key >= (int)Keys.D0 && (int)key <= (int)Keys.D9)
            {
                return Convert.ToChar(key).ToString();
            }
            else if ((int)key >= (int)Keys.NumPad0 && (int)key <= (int)Keys.NumPad9)
            {
                // Keypad digits are mapped one by one. '*', '#' and every other key give an empty
                // string.
                switch (key)
                {
                    case Keys.NumPad0:
                        return "0";
                    case Keys.NumPad1:
                        return "1";
                    case Keys.NumPad2:
                        return "2";
                    case Keys.NumPad3:
                        return "3";
                    case Keys.NumPad4:
                        return "4";
                    case Keys.NumPad5:
                        return "5";
                    case Keys.NumPad6:
                        return "6";
                    case Keys.NumPad7:
                        return "7";
                    case Keys.NumPad8:
                        return "8";
                    case Keys.NumPad9:
                        return "9";
                }
            }
            else
            {
                switch (key)
                {
                    case Keys.Back:
                        return "back";
                    case Keys.Enter:
                        return "enter";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 键盘按键
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        public void KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // IsPassDown ignores auto-repeated KeyDown events until KeyUp clears it, so holding a
            // key adds only one character. Holding 0 or back still works, through the same timers
            // as the mouse path.
            if (!this.IsPassDown)
            {
                string strKey = this.KeyCodeToString(e.KeyCode);
                switch (strKey)
                {
                    case "enter":
                        break;
                    case "back":
                        this.buttonEvent("back", ButtonStyle.Mousedown);
                        this.IsPassDown = true;
                        break;
                    case "0":
                        this.buttonEvent("0", ButtonStyle.Mousedown);
                        this.IsPassDown = true;
                        break;
                    default:
                        // Letters are lowercased and turned into keypad digits, so typing "K" adds
                        // "5"; digits pass through unchanged. An empty result means an unmapped
                        // key and leaves IsPassDown clear.
                        string strConver = this.String2Number(strKey.ToLower());
                        if (strConver != string.Empty)
                        {
                            // Unlike the button path, this branch never starts the 0-to-plus
                            // timer, because 0 is handled by its own case above.
                            this.labelNumber.Text += strConver;
                            if (this.ThisHandle != 0)
                            {
                                Call.LineGenerateDigits(this.ThisHandle, strConver);
                            }

                            this.IsPassDown = true;
                        }

                        break;
                }
            }
        }

        /// <summary>
        ///  键盘松开
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        public void KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string strKey = this.KeyCodeToString(e.KeyCode);
            switch (strKey)
            {
                case "0":
                    this.buttonEvent("0", ButtonStyle.Mouseup);
                    break;
                case "back":
                    this.buttonEvent("back", ButtonStyle.Mouseup);
                    break;
                case "enter":
                    // Enter acts on release, like a click on btnCall with its current Tag, so it
                    // either dials or hangs up.
                    this.buttonEvent(this.btnCall.Tag.ToString(), ButtonStyle.Click);
                    break;
            }

            // The flag is cleared on every key release, even for keys that never set it.
            this.IsPassDown = false;
        }

        /// <summary>
        /// 键盘按键
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        public void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyChar is cast to Keys. A carriage return (13) equals Keys.Enter and gives "enter",
            // which does nothing here.
            string strKey = this.KeyCodeToString((Keys)e.KeyChar);
            switch (strKey)
            {
                case "enter":
                    break;
            }
        }

        /// <summary>
        /// 前键标题变化
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void labelNumber_TextChanged(object sender, EventArgs e)
        {
            // FontSize starts at 0, so it records the label's font size on the first text change
            // and then keeps it.
            if (this.FontSize > -0.1 && this.FontSize < 0.1)
            {
                this.FontSize = this.labelNumber.Font.Size;
            }

            // Every length reloads the list except one over 28, which is cut to 28 characters.
            // That assignment raises this handler again at length 28, and that second run reloads
            // the list.
            if (labelNumber.Text.Length == 16)
            {
                this.LoadList(this.labelNumber.Text);
            }
            else if (labelNumber.Text.Length == 15 || labelNumber.Text.Length == 0)
            {
                this.LoadList(this.labelNumber.Text);
            }
            else if (labelNumber.Text.Length > 28)
            {
                this.labelNumber.Text = labelNumber.Text.Substring(0, 28);
            }
            else
            {
                this.LoadList(this.labelNumber.Text);
            }

            // ShowLabel returns true only when it has switched to the last-call view. Otherwise a
            // hidden number label is shown again, which raises VisibleChanged and runs ShowLabel
            // once more.
            if (this.ShowLabel() == false && this.labelNumber.Visible == false)
            {
                this.labelInfo.Visible = false;
                this.labelNumber.Visible = true;
            }
        }

       
        /// <summary>
        /// 获得phoneNumber的纯数字部分，除去+号
        /// </summary>
        /// <param name="phoneNumber">original phoneNumber</param>
        /// <returns>match phoneNumber</returns>
        public string GetMatchPhoneNumber(string phoneNumber)
        {
            // Keeps a leading '+' and every character Char.IsNumber accepts. For example, "+86
            // 138-0000" becomes "+861380000", and null or empty input gives an empty string.
            if (string.IsNullOrEmpty(phoneNumber))
            {
                return string.Empty;
            }
            StringBuilder returnValue = new StringBuilder();
            for (int i = 0; i < phoneNumber.Length; i++)
            {
                if (i == 0 && phoneNumber[i] == '+')
                {
                    returnValue.Append(phoneNumber[i]);
                }
                if (Char.IsNumber(phoneNumber, i))
                {
                    returnValue.Append(phoneNumber[i]);
                }
            }
            return returnValue.ToString();
        }
        /// <summary>
        /// ShowLabel acts only when nothing is typed. With no active handle it shows the first
        /// entry of CallLog.GetCallLog in labelInfo and stores its number for the call button.
        /// During a call it shows the info label but still returns false.
        /// </summary>
        private bool ShowLabel()
        {
            if (this.labelNumber.Text.Length == 0)
            {
                if (this.ThisHandle == 0)
                {
                    List<CallLogItem> callLogs = CallLog.GetCallLog();
                    // With an empty call log the labels are left as they are and the method
                    // returns false.
                    if (callLogs.Count > 0)
                    {
                        CallLogItem call = callLogs[0];
                        // Four cases: no name and no number gives "未知", then number only, name
                        // only, or "name(number)".
                        if (String.IsNullOrEmpty(call.DisplayName))
                        {
                            if (String.IsNullOrEmpty(call.AddressNumber))
                            {
                                this.labelInfo.Text = "上次通话:\r\n\r\n未知";
                            }
                            else
                            {
                                this.labelInfo.Text = string.Format("上次通话:\r\n\r\n{0}",
                                                                    call.AddressNumber
                                    );
                            }
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(call.AddressNumber))
                            {
                                this.labelInfo.Text = string.Format("上次通话:\r\n\r\n{0}",
                                                                    call.DisplayName
                                    );
                            }
                            else
                            {
                                this.labelInfo.Text = string.Format("上次通话:\r\n\r\n{0}({1})",
                                                                    call.DisplayName,
                                                                    call.AddressNumber);
                            }
                        }
                        // Only the digits (and a leading '+') are stored. The "call" branch of
                        // buttonEvent dials this value when nothing has been typed.
                        labelInfo.Tag = this.GetMatchPhoneNumber(call.AddressNumber);
                        this.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
                        this.labelInfo.ForeColor = Color.White;
                        this.labelInfo.Visible = true;
                        this.labelNumber.Visible = false;
                        return true;
                    }
                }
                else
                {
                    // During a call, clearing the number brings back the call-status text instead
                    // of the last-call entry.
                    this.labelInfo.Visible = true;
                    this.labelNumber.Visible = false;
                }
            }

            return false;
        }

        /// <summary>
        /// 话机点击
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void labelNumber_Click(object sender, EventArgs e)
        {
            // Clears the list selection so the call button no longer prefers a list row over the
            // typed or last-call number.
            if (this.lvwList.SelectedItems.Count > 0)
            {
                this.lvwList.SelectedItems[0].Selected = false;
            }

            // Showing labelNumber runs ShowLabel through VisibleChanged; with empty text and no
            // active line, the last-call view can come straight back.
            if (this.labelNumber.Visible == false)
            {
                this.labelInfo.Visible = false;
                this.labelNumber.Visible = true;
            }
        }

        /// <summary>
        /// 双击控件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void lvwList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Dials the field text stored in the focused row's Tag, bypassing the call
                // button's Tag.
                this.MakeCall((sender as ListView).FocusedItem.Tag.ToString());
            }
        }


        /// <summary>
        /// BUTTON单击事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void picBoxButton_Click(object sender, EventArgs e)
        {
            // The Tag is lowercased so it matches buttonEvent's case labels; for btnCall it is
            // "call" or "handup".
            string strTag = ((PictureBox)sender).Tag.ToString().ToLower();
            this.buttonEvent(strTag, ButtonStyle.Click);
        }

        /// <summary>
        /// BUTTON鼠标按下
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void picBoxButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// BUTTON鼠标松开
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void picBoxButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Digit keys and back act on press through this handler. Back and 0 also have
            // Button_MouseUp wired to end their hold timers.
            string strTag = ((ndPictureButton)sender).Tag.ToString().ToLower();
            this.buttonEvent(strTag, ButtonStyle.Mousedown);
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            // Only btnBack and btn0 are wired here; their release stops the hold timers and, for
            // back, deletes one character.
            string strTag = ((ndPictureButton)sender).Tag.ToString().ToLower();
            this.buttonEvent(strTag, ButtonStyle.Mouseup);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Wired to btnContact and btnClog, which act on a full click and not on press.
            string strTag = ((ndPictureButton)sender).Tag.ToString().ToLower();
            this.buttonEvent(strTag, ButtonStyle.Click);
        }

        /// <summary>
        /// NUMBER标签重绘
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void labelNumber_VisibleChanged(object sender, EventArgs e)
        {
            Label tempPnl = (Label)sender;
            // Each time the number label becomes visible, ShowLabel may swap it for the last-call
            // view at once.
            if (tempPnl.Visible)
            {
                this.ShowLabel();
            }
        }

        /// <summary>
        /// 联系人列表可显示重绘
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lvwList_VisibleChanged(object sender, EventArgs e)
        {
            ListView tempLvw = sender as ListView;
            // Widths are recalculated when the list reappears, because the scrollbar allowance
            // depends on its current rows.
            if (tempLvw.Visible)
            {
                this.SetColumnsWidth();
            }
        }
        #endregion
    }
}
