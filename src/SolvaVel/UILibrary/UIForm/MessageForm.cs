/*
 * A popup notice that slides up from the bottom-right of the first screen, stays for a while, then
 * slides down and closes. All popups given the same Hashtable share slots keyed by integer index.
 * ScrollShow claims the lowest free slot, which sets how high the popup rests, and MessageClose
 * frees it. Three timers chain the motion: timer1 slides up, timer2 waits out the stay time, and
 * timer3 slides down and closes. Hovering pauses timer2. A custom window message can replace the
 * text and start a five-second countdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace SolvaVel.UILibrary.UIForm
{
    public class MessageForm : selmevio.ndWin32.GuiBaseForm
	{
        
        /// <summary>
        /// Milliseconds the popup rests before sliding down. Load copies it into timer2, so set it
        /// before ScrollShow.
        /// </summary>
        public int StayTime = 5000;
        protected System.ComponentModel.IContainer components;

        int WM_MYMESSAGE = 1124;
        private Label labelContent;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        /// <summary>
        /// Both sizes come from the background image. heightMax is the vertical step between slots.
        /// </summary>
        int heightMax;
        int widthMax;
        Label labelTitle;
        private System.Collections.Hashtable messageForm;
        /// <summary>
        /// This form's key in the shared table, assigned by ScrollShow and removed by MessageClose.
        /// </summary>
        private int scrollIndex;
        /// <summary>
        /// Set while the pointer is over the form. If the slide-up ends under the pointer, timer2
        /// is not started.
        /// </summary>
        private bool isHover;
		public MessageForm(ref System.Collections.Hashtable phashtable)
		{
            messageForm = phashtable;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // BackgroundImage is assigned inside InitializeComponent, so these reads must follow
            // that call.
            widthMax = this.BackgroundImage.Width;//获取背景图的宽度
            heightMax = this.BackgroundImage.Height;//获取背景图的高度
		}

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.labelContent = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(273, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            this.btn_close.MouseLeave += new System.EventHandler(this.MessageForm_MouseLeave);
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.btn_close.MouseHover += new System.EventHandler(this.MessageForm_MouseHover);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(244, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(213, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // labelContent
            // 
            this.labelContent.BackColor = System.Drawing.Color.Transparent;
            this.labelContent.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelContent.Location = new System.Drawing.Point(29, 34);
            this.labelContent.Name = "labelContent";
            this.labelContent.Size = new System.Drawing.Size(273, 86);
            this.labelContent.TabIndex = 0;
            this.labelContent.Text = "error";
            this.labelContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelContent.MouseLeave += new System.EventHandler(this.MessageForm_MouseLeave);
            this.labelContent.MouseHover += new System.EventHandler(this.MessageForm_MouseHover);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 10;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 11);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(32, 14);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "title";
            this.labelTitle.MouseLeave += new System.EventHandler(this.MessageForm_MouseLeave);
            this.labelTitle.MouseHover += new System.EventHandler(this.MessageForm_MouseHover);
            // 
            // MessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(322, 153);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.Text = "MessageForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MessageForm_Load);
            this.MouseLeave += new System.EventHandler(this.MessageForm_MouseLeave);
            this.Resize += new System.EventHandler(this.MessageForm_Resize);
            this.MouseHover += new System.EventHandler(this.MessageForm_MouseHover);
            this.Controls.SetChildIndex(this.labelContent, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void SetInterface()
        {
            base.SetInterface();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base handles the message first. For the custom id, WParam 0 or 2 selects a
            // resource string, other values keep the current text, and every case starts the
            // countdown.
            base.WndProc(ref m);
            if (m.Msg == WM_MYMESSAGE)//这是我约定的自定义的消息请求，与系统消息无关
            {
                switch ((int)m.WParam)
                {
                    case 0:
                        this.labelContent.Text = selmevio.ndWin32.Resource.GetInstance().GetString("ndUpdater.IsNew");
                        break;
                    case 2:
                        this.labelContent.Text = selmevio.ndWin32.Resource.GetInstance().GetString("ndUpdater.NoNet");
                        break;
                }
                // Replaces the StayTime interval with a fixed 5000 ms countdown to the slide-down.
                this.timer2.Interval = 5000;
                this.timer2.Start();
            }
        }

        protected override void InitControls()
        {
            base.InitControls();
			base.SetButton = false;
        }

        protected override void SetSkinInterface()
        {
            
            base.SetSkinInterface();

            this.btn_close.MouseDownImage = SolvaVel.UILibrary.MyResourceDLL.GetImage("buttonInfo_d");
            this.btn_close.MouseHoverImage = SolvaVel.UILibrary.MyResourceDLL.GetImage("buttonInfo_h");
            this.btn_close.MouseLeaveImage = SolvaVel.UILibrary.MyResourceDLL.GetImage("buttonInfo");
            this.ndGuiBackground = SolvaVel.UILibrary.MyResourceDLL.GetImage("bgr_Info");

            // Reruns the resize logic so the close button position and window region match the
            // newly assigned background.
            MessageForm_Resize(this, new EventArgs());
        }

        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            this.btn_close.Location = new Point(this.Width - this.btn_close.Width - 5, 5);

        }

		public void SetText(string strContent,string strTitle,string strform)
		{
            // Four leading spaces indent the first line of the body text.
            this.labelContent.Text = "    " + strContent;
			this.labelTitle.Text = strTitle;
			this.Text = strform;
			this.Name = strform;
		}


        private void MessageForm_Load(object sender, EventArgs e)
        {
            Screen[] mArrayScreen = Screen.AllScreens;//获取本机所有显示器
            Screen mScreen = mArrayScreen[0];
            // The first Show in ScrollShow raises Load, which overrides the Location set there.
            // Example: working height 1040, heightMax 150, slot 1 gives Top = 1040 - 150 - 34 =
            // 856.
            this.Top = mScreen.WorkingArea.Height - scrollIndex * heightMax -34;
            this.Left = mScreen.WorkingArea.Width - widthMax - 5;
            timer2.Interval = StayTime;//过停留时间关闭窗口
        }
        public void ScrollShow()
        {
            // Finds the lowest unused key. With slots 0 and 2 taken, this form gets 1. The loop
            // ends because the table is finite.
            for (int i = 0; true; i++)
            {
                if (!messageForm.Contains(i))
                {
                    scrollIndex = i;
                    messageForm.Add(scrollIndex,this);
                    break;
                }
            }
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width,
            Screen.PrimaryScreen.WorkingArea.Height - Height);
            Show();
            timer1.Start();
        }

        public void MessageClose()
        {
            this.Close();
            // After the key is removed, the next ScrollShow can reuse this slot.
            this.messageForm.Remove(scrollIndex);
        }

        public void MessageCloseForTimer(int time)
        {
            timer2.Interval = time;
            timer2.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Screen[] mArrayScreen = Screen.AllScreens;
            Screen mScreen = mArrayScreen[0];
            // Moves up 3 px per tick until Top reaches H - (slot+1)*heightMax. Example: start 856,
            // target 1040 - 300 = 740. After 38 ticks Top is 742, the next step gives 739, and the
            // following tick clamps it to 740.
            if (this.Top > mScreen.WorkingArea.Height - (scrollIndex + 1) * heightMax)
                this.Top -= 3;
            else
            {
                this.Top = mScreen.WorkingArea.Height - (scrollIndex + 1) * heightMax;//滚动到了指定的位置
                timer1.Stop();//停止计时
                if (!isHover)
                    timer2.Start();
                
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the wait fire only once before the slide-down starts.
            timer2.Stop();
            timer3.Start();
        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            Screen[] mArrayScreen = Screen.AllScreens;
            Screen mScreen = mArrayScreen[0];
            // Slides down until Top reaches the slot's base, one heightMax below its resting
            // place. For slot 0 that is the bottom edge of the working area.
            if (this.Top < mScreen.WorkingArea.Height - scrollIndex * heightMax)
                this.Top += 3;
            else
            {
                timer3.Stop();
                this.MessageClose();
            }
        }

        private void MessageForm_MouseHover(object sender, EventArgs e)
        {
            isHover = true;
            // Setting Enabled to false stops the countdown. Leaving sets Enabled to true, which
            // starts a fresh full interval.
            timer2.Enabled = false;
        }

        private void MessageForm_MouseLeave(object sender, EventArgs e)
        {
            isHover = false;
            timer2.Enabled = true;
        }

        private void btn_close_Click(object sender, System.EventArgs e)
        {
            this.MessageClose();
        }

        private void MessageForm_Resize(object sender, EventArgs e)
        {
            this.btn_close.Location = new Point(this.Width - this.btn_close.Width - 8, 8);
            // Rebuilds the window region from the background bitmap so the window's shape follows
            // the image.
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, this.ndGuiBackground);
        }


	}
}
