/*
 * Shows a picture as the phone's wallpaper will look, lets the user zoom and turn it, and either
 * puts the result on the phone as wallpaper or saves it on this computer. The picture starts as
 * the phone's current wallpaper, else the image passed in, else a default photo; image holds the
 * unscaled source. wd gives the screen size and m_Percent the scale, and each change goes through
 * Setting, which resizes form and preview and has Render draw image onto a screen-sized black
 * bitmap. Saving calls Render too, so the saved file matches the preview.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using SolvaVel.UILibrary.Wallpaper;
using solvaVel;
using solvaVel.PhoneData;
using selmevio.ndiPhone;

namespace SolvaVel.UILibrary.Wallpaper
{
    /// <summary>
    /// WallForm 的摘要说明。
    /// </summary>
    public partial class WallForm : selmevio.ndWin32.GuiBaseForm
    {
        /// <summary>
        /// Without an image the default photo in the app folder is used, unless the phone's
        /// wallpaper can be fetched.
        /// </summary>
        public WallForm() : this(null) { }
        public WallForm(Image pImg)
        {
            wd = new WallData();
            // The picture rendered for the phone is saved at strFilePath, and the phone's current
            // wallpaper is copied to strDeskPath.
            strFilePath = Path.GetTempPath() + "NDWallPaper.jpg";
            strDeskPath = Path.GetTempPath() + "NDMobileWallPaper.jpg";
            m_Percent = 100;
            // Zoom step, in percentage points per click.
            m_zoon = 10;
            fileName = Path.GetTempPath() + "\\Wall.jpg";
            // Windows 窗体设计器支持所必需的
            InitializeComponent();

            // The web tab shows the picture site for the connected kind of phone.
            if (WatcherDllImport.GetCurrentConnectDevice() == DeviceType.DeviceType_ActiveSync) {
                this.webBrowser.Url = new System.Uri("http://pic.themes.example/mini/wm");
            } else {
                this.webBrowser.Url = new System.Uri("http://pic.themes.example/mini/s60");
            }


            // The designed size is kept before Setting grows the form from it.
            oldwidth = this.Width;
            oldheight = this.Height;
            label.Text = string.Empty;

            // Global layer is UI Resource Object.
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            this.btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            this.btnSelectFile.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnSelectFile.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnSelectFile.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnZoonUp.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnZoonUp.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnZoonUp.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnZoonIn.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnZoonIn.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnZoonIn.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnRototeLeft.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnRototeLeft.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnRototeLeft.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnRotateRight.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnRotateRight.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnRotateRight.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnSave.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnSave.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnSave.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnReSave.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnReSave.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnReSave.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            this.btnSetting.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            this.btnSetting.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            this.btnSetting.MouseLeaveImage = MyResourceDLL.GetImage("button1");


            // 语言资源设置
            this.Text = MyResource.GetString("WallForm.Text");
            this.btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            this.btnSelectFile.LabelText = MyResource.GetString("WallForm.Button.Select");
            this.btnZoonUp.LabelText = MyResource.GetString("WallForm.Button.ZoonUp");
            this.btnZoonIn.LabelText = MyResource.GetString("WallForm.Button.ZoonIn");
            this.btnSave.LabelText = MyResource.GetString("WallForm.Button.Save");
            this.btnReSave.LabelText = MyResource.GetString("WallForm.Button.ReSave");
            this.btnSetting.LabelText = MyResource.GetString("WallForm.Button.Setting");
            this.btnRototeLeft.LabelText = MyResource.GetString("WallForm.Button.Left");
            this.btnRotateRight.LabelText = MyResource.GetString("WallForm.Button.Right");
            base.AddToControl(this.btnExit);

            // ** 获取手机相关操作系统参数信息  
			SystemData phoneInfo = new SystemData();
            // Both fields must be present, otherwise 240 x 320 is used, the base size Setting
            // grows from.
            if (phoneInfo.currentFileds.Contains(31) && phoneInfo.currentFileds.Contains(32))	// 手机宽度和高度
            {
                wd.Width = (int)phoneInfo.currentFileds[31];
                wd.Height = (int)phoneInfo.currentFileds[32];
            } else {
                wd.Width = 240;
                wd.Height = 320;
            }
            // Without field 3 the OS is taken as 2; fields 36 and 34 are read only along with it.
            if (phoneInfo.currentFileds.Contains(3))
            {
                wd.OS = (int)phoneInfo.currentFileds[3];
                if (phoneInfo.currentFileds.Contains(36)) {
                    wd.MenuY = (int)phoneInfo.currentFileds[36];
                }
                if (phoneInfo.currentFileds.Contains(34)) {
                    wd.ShellY = (int)phoneInfo.currentFileds[34];
                }
            } else {
                wd.OS = 2;
            }
            // The phone's wallpaper takes precedence over the image passed in.
            if (GetMobileImage()) {
                picBoxShow.Image = image;
            } else {
                // Any failure to load the fallback picture is passed over, leaving image null;
                // Setting then only sizes the preview. Image.FromFile keeps its file open for as
                // long as the image lives.
                try {
                    if (pImg == null) {
                        picBoxShow.Image = Image.FromFile(PublicModule.gstrAppFolder + "photo.jpg");
                    } else {
                        picBoxShow.Image = pImg;
                    }
                    // image is the source Setting scales; picBoxShow.Image is replaced by the
                    // rendered screen straight after.
                    image = picBoxShow.Image;
                } catch { }
            }
            // Called last, once image and wd are known, so the first view already fills the
            // screen.
            Setting(true);

        }

        #region 事件函数

        void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>Loads a picture without keeping its file open.</summary>
        private static Image Load(string file)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
        }

        /// <summary>The phone's current wallpaper: the copy the phone keeps as \Windows\stwater, brought to strDeskPath.</summary>
        private bool GetMobileImage()
        {
            // Extensions are tried in the order .jpg, .png, .gif, and the first copy that succeeds
            // is loaded; it lands under strDeskPath's .jpg name whatever its format, since
            // decoding reads the content, not the name.
            foreach (string extension in new[] { ".jpg", ".png", ".gif" })
                if (new WindowsMobile.FileHelper().CopyFromDevice("\\Windows\\stwater" + extension, strDeskPath))
                {
                    image = Load(strDeskPath);
                    return true;
                }
            // With none copied the constructor falls back to the image passed in or the default
            // photo.
            return false;
        }

        /// <summary>
        /// Shows the picture as the phone will: on a screen of WallData's size, scaled by m_Percent
        /// and centred; fit first sets m_Percent so that the picture fills the screen. The form
        /// grows with a screen larger than the one it was laid out for.
        /// </summary>
        private void Setting(bool fit)
        {
            // The form is resized on every call, not only when fitting.
            this.Size = new Size(oldwidth + Math.Max(0, wd.Width - 240), oldheight + Math.Max(0, wd.Height - 320));
            picBoxShow.Size = new Size(wd.Width, wd.Height);
            // With no picture there is nothing to render; the preview is only sized.
            if (image == null)
                return;
            if (fit)
                m_Percent = Math.Max(1, (int)Math.Ceiling(100.0 * Math.Max((double)wd.Width / image.Width, (double)wd.Height / image.Height)));
            // Each call replaces the shown picture with a fresh render.
            picBoxShow.Image = Render();
            label.Text = wd.Width + " x " + wd.Height + "  " + m_Percent + "%";
        }

        private Bitmap Render()
        {
            Bitmap screen = new Bitmap(wd.Width, wd.Height);
            using (Graphics g = Graphics.FromImage(screen))
            {
                // Integer math truncates; continuing the example, 800 x 600 at 54% is drawn 432 x
                // 324.
                int width = image.Width * m_Percent / 100, height = image.Height * m_Percent / 100;
                g.Clear(Color.Black);
                // Centring by half the difference crops a larger picture evenly, e.g. (240 - 432)
                // / 2 = -96 and (320 - 324) / 2 = -2; a smaller one leaves black borders from the
                // Clear.
                g.DrawImage(image, (wd.Width - width) / 2, (wd.Height - height) / 2, width, height);
            }
            return screen;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pictures (*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // A file that is no picture is passed over, as the constructor passes over one.
                try {
                    // A new picture is fitted to the screen straight away.
                    image = Load(dialog.FileName);
                    Setting(true);
                } catch { }
            }
        }

        private void btnZoonUp_Click(object sender, EventArgs e)
        {
            // There is no upper limit; each click adds m_zoon points.
            m_Percent += m_zoon;
            Setting(false);
        }

        private void btnZoonIn_Click(object sender, EventArgs e)
        {
            // Zooming out stops before m_Percent could reach zero: 15% goes to 5% and then no
            // further, and 10% stays 10%.
            if (m_Percent > m_zoon)
                m_Percent -= m_zoon;
            Setting(false);
        }

        /// <summary>The picture is turned as a plain bitmap copy: GDI+ here can't turn a decoded JPEG in place.</summary>
        private void btnRototeLeft_Click(object sender, EventArgs e)
        {
            image = new Bitmap(image);
            // Rotate270 is a quarter turn counterclockwise; width and height swap, so
            // Setting(true) fits the picture afresh.
            image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Setting(true);
        }

        private void btnRotateRight_Click(object sender, EventArgs e)
        {
            image = new Bitmap(image);
            // Rotate90 is a quarter turn clockwise, fitted afresh as above.
            image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            Setting(true);
        }

        /// <summary>Puts the picture as shown on the phone, in its wallpaper folder, and makes it the wallpaper.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The rendered screen, not the source picture, is saved at the phone's exact size,
            // replacing any earlier file at strFilePath.
            using (Bitmap screen = Render())
                screen.Save(Path.GetFullPath(strFilePath), System.Drawing.Imaging.ImageFormat.Jpeg);
            // The folder from PhotoForm.GetPhonePath gets exactly one leading backslash, and a new
            // GUID name gives every save its own file on the phone.
            string phoneFile = "\\" + PhotoForm.GetPhonePath().TrimStart('\\') + Guid.NewGuid().ToString() + ".jpg";
            // The wallpaper is set only when the copy succeeded, as && stops at the first false.
            bool done = new WindowsMobile.FileHelper().CopyToDevice(strFilePath, phoneFile) && WindowsMobile.WallPaper.SetWallPaper(phoneFile);
            MessageBox.Show(this, MyResource.GetString(done ? "Wallpaper.Message.SetWallpaperSuccess" : "Wallpaper.Message.SetWallpaperFail"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>Saves the picture as shown to a file chosen on this computer.</summary>
        private void btnReSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "JPEG (*.jpg)|*.jpg";
            // The saved file is the rendered screen, so it has the phone's size and the zoom
            // shown, not the original picture.
            dialog.FileName = "Wall.jpg";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                using (Bitmap screen = Render())
                    screen.Save(Path.GetFullPath(dialog.FileName), System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // wd goes by reference so the settings form can change the screen the preview uses; on
            // OK the picture is fitted to it again, and a cancel leaves the view as it is.
            if (new WallSettingForm(ref wd).ShowDialog(this) == DialogResult.OK)
                Setting(true);
        }

        #endregion
    }
}
