// Stand-ins for small helpers of the program's selmevio.ndWin32 framework.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace selmevio.ndWin32
{
    public static class BitmapRegion
    {
        /// <summary>
        /// Shapes control to the opaque pixels of image, stretched to the control's size; a fully
        /// opaque image leaves the whole rectangle.
        /// </summary>
        public static void CreateControlRegion(Control control, Image image)
        {
            if (control == null || image == null || control.Width <= 0 || control.Height <= 0)
                return;
            using (var bitmap = new Bitmap(control.Width, control.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.DrawImage(image, new Rectangle(Point.Empty, bitmap.Size));
                BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] pixels = new int[data.Stride / 4 * bitmap.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                bitmap.UnlockBits(data);
                var path = new GraphicsPath();
                for (int y = 0; y < bitmap.Height; y++)
                {
                    int row = y * data.Stride / 4;
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        if ((pixels[row + x] >> 24) == 0)
                            continue;
                        int start = x;
                        while (x < bitmap.Width && (pixels[row + x] >> 24) != 0)
                            x++;
                        path.AddRectangle(new Rectangle(start, y, x - start, 1));
                    }
                }
                control.Region = new Region(path);
            }
        }
    }

    /// <summary>A small "please wait" window that shows a text while the caller works.</summary>
    public class WaitForm : Form
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 90);
            Controls.Add(label);
        }

        public void ShowAndSetText(string text)
        {
            label.Text = text;
            Show();
            Refresh();
        }
    }

    /// <summary>A borderless window whose look comes from its own painting.</summary>
    public class PNGControlForm : Form
    {
        public PNGControlForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
