/*
 * Draws a business-card style control: a gradient title band across the top, a one-pixel border,
 * and a column of text rows for the name and contact fields. All drawing happens in OnPaint. It
 * calls paintTitleArea, then paintBorder, then paintText once for each non-empty field, moving a
 * running top offset down after each row. Fields and fonts are plain stored values that are read
 * at paint time. Some setters call Invalidate and others don't; a change made through a setter
 * without it appears at the next repaint. Blend mixes two colours by percentage to build the title
 * gradient.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    public class VCard : UserControl
    {
        /// <summary>
        /// Height in pixels of the gradient band. OnPaint starts the first text row 5 pixels below
        /// it, so with the default 20 the first row is drawn at y = 25.
        /// </summary>
        private int titleHeight = 20;
        private Color titleBackgroundColor;
        private string titleText;
        private string fullName;
        private string company;
        private string department;
        private string jobTitle;
        private string mobileTelephoneNumber;
        /// <summary>
        /// Extra pixels added after each row's font height when OnPaint moves to the next row. The
        /// default 0 stacks rows by font height alone.
        /// </summary>
        private int spacing;
        /// <summary>
        /// Left margin reserved on every text row. Rows start at x = imageWidth and are Width -
        /// imageWidth wide, so with the default 50 on a 200-pixel control each row gets 150 pixels
        /// before truncation starts.
        /// </summary>
        private int imageWidth = 50;
        private string businessTelephoneNumber;
        private int borderWidth;
        private Color borderColor;
        private string address;
        private string eMail;
        private string webPage;

        /// <summary>
        /// Created in the constructor and used only for the FullName row; every other row is drawn
        /// with labelFont.
        /// </summary>
        private Font nameFont;
        private Font labelFont = new Font("Microsoft Yahei", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font labelTextFont = new Font("Microsoft Yahei", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        private Color lableColor = Color.Gray;
        /// <summary>
        /// Only Top and Bottom are read. OnPaint adds them to each row's rectangle height, so the
        /// default Padding(2) makes every row rectangle 4 pixels taller than its font, and the text
        /// is centred vertically inside it.
        /// </summary>
        private Padding lableArea = new Padding(2);


        #region Properties
        /// <summary>
        /// 设置或获得标题的高度
        /// </summary>
        public int TitleHeight
        {
            get { return titleHeight; }
            set { titleHeight = value; }
        }

        /// <summary>
        /// 设置或获得标题的背景颜色
        /// </summary>
        public Color TitleBackgroundColor
        {
            get { return titleBackgroundColor; }
            set
            {
                titleBackgroundColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置或获得姓名
        /// </summary>
        public string FullName
        {
            get { return fullName; }
            set
            {
                fullName = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置或获得公司名
        /// </summary>
        public string Company
        {
            get { return company; }
            set
            {
                company = value;

            }
        }

        /// <summary>
        /// 设置或获得部门名
        /// </summary>
        public string Department
        {
            get { return department; }
            set
            {
                department = value;

            }
        }

        /// <summary>
        /// 设置或获得职位
        /// </summary>
        public string JobTitle
        {
            get
            {
                return jobTitle;
            }
            set
            {
                jobTitle = value;

            }
        }

        /// <summary>
        /// 设置或获得手机号
        /// </summary>
        public string MobileTelephoneNumber
        {
            get { return mobileTelephoneNumber; }
            set
            {
                mobileTelephoneNumber = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// 设置或获得行间距
        /// </summary>
        public int Spacing
        {
            get { return spacing; }
            set { spacing = value; }
        }

        /// <summary>
        /// 设置或获得图片的宽度
        /// </summary>
        public int ImageWidth
        {
            get { return imageWidth; }
            set { imageWidth = value; }
        }

        /// <summary>
        /// 设置或获得工作电话
        /// </summary>
        public string BusinessTelephoneNumber
        {
            get
            {
                return businessTelephoneNumber;
            }
            set
            {
                businessTelephoneNumber = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置或获得边框的宽度
        /// </summary>
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        /// <summary>
        /// 设置或获得边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
            }
        }

        /// <summary>
        /// 设置或获得地址
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设置或获得email
        /// </summary>
        public string EMail
        {
            get { return eMail; }
            set { eMail = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设置或获得网站
        /// </summary>
        public string WebPage
        {
            get { return webPage; }
            set { webPage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设置或获得名字的字体样式
        /// </summary>
        public Font NameFont
        {
            get { return nameFont; }
            set { nameFont = value; }
        }

        /// <summary>
        /// 设置或获得标签中文字字体
        /// </summary>
        public Font LabelFont
        {
            get { return labelFont; }
            set { labelFont = value; }
        }

        /// <summary>
        /// 设置或获得标签中数据的字体样式
        /// </summary>
        public Font LabelTextFont
        {
            get { return labelTextFont; }
            set { labelTextFont = value; }
        }

        /// <summary>
        /// 设置或获得标签文本的颜色
        /// </summary>
        public Color LableColor
        {
            get { return lableColor; }
            set { lableColor = value; }
        }

        /// <summary>
        /// 设置或获得标签的内边距
        /// </summary>
        public Padding LableArea
        {
            get { return lableArea; }
            set { lableArea = value; }
        }


        #endregion


        /// <summary>
        /// vCard构造器
        /// </summary>
        public VCard()
        {
            // The em size is given in pixels, not points, so the name is laid out at 16 pixels.
            nameFont = new Font("Microsoft Yahei", 16, FontStyle.Bold, GraphicsUnit.Pixel);
            // Together these flags route all painting through OnPaint into an off-screen buffer,
            // which keeps the Invalidate calls from the setters from flickering.
            this.SetStyle(ControlStyles.UserPaint |//控件自绘
                ControlStyles.AllPaintingInWmPaint |//交由OnPaint事件处理重绘消息
                ControlStyles.DoubleBuffer |//是否开启双缓存
                ControlStyles.OptimizedDoubleBuffer, true);//优化双缓存
        }

        /// <summary>
        /// 重写父控件的OnPaint方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Set before any drawing so that every row drawn below is anti-aliased.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The band is drawn first and the border second, so the border lines stay visible over
            // the band's top and side edges.
            paintTitleArea(e.Graphics);
            paintBorder(e.Graphics);

            int top = titleHeight + 5;

            // Vertical padding added to each row's rectangle; it is not added to top when moving
            // to the next row.
            int lableHeight = lableArea.Top + lableArea.Bottom;
            #region 依次绘制各项文本
            // Each field is drawn only when it is non-empty, and top moves only after a row is
            // drawn, so empty fields leave no gap. The order of these blocks fixes the order of
            // rows on the card.
            if (!string.IsNullOrEmpty(fullName))
            {
                paintText(e.Graphics, fullName, nameFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        nameFont.Height + lableHeight
                        ));
                // top advances by the font height plus spacing, not by the padded rectangle
                // height.
                top += nameFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(company))
            {
                paintText(e.Graphics, company, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(department))
            {
                paintText(e.Graphics, department, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }

            if (!string.IsNullOrEmpty(jobTitle))
            {
                paintText(e.Graphics, jobTitle, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(mobileTelephoneNumber))
            {
                paintText(e.Graphics, mobileTelephoneNumber, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(address))
            {
                paintText(e.Graphics, address, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(eMail))
            {
                paintText(e.Graphics, eMail, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(webPage))
            {
                paintText(e.Graphics, webPage, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += labelFont.Height + spacing;
            }
            if (!string.IsNullOrEmpty(businessTelephoneNumber))
            {
                paintText(e.Graphics, businessTelephoneNumber, labelFont,
                    new Rectangle(imageWidth, top,
                        this.Width - imageWidth,
                        labelFont.Height + lableHeight));
                top += this.Font.Height + spacing;
            }
            #endregion

         
        }

        /// <summary>
        /// 重绘标签
        /// </summary>
        /// <param name="e"></param>
        protected void paintTitleArea(Graphics e)
        {
            // A null Graphics draws nothing.
            if (e == null) { return; }
            Color[] colors = null;
            float[] positions = null;

            // The band goes from 70% toward white to 20% toward white. With the default
            // Color.Empty, whose RGB is 0, the colours are (178,178,178) at the top and (51,51,51)
            // at the bottom.
            colors = new Color[]{
                Blend(titleBackgroundColor, Color.White, 70),
                Blend(titleBackgroundColor, Color.White, 70),
                Blend(titleBackgroundColor, Color.White, 20)
            };
            // The first two stops share a colour, so the top 30% of the band is flat and the
            // darkening happens over the remaining 70%.
            positions = new float[] { 0, 0.3f, 1f };
            ColorBlend colorBlend = new ColorBlend();
            colorBlend.Colors = colors;
            colorBlend.Positions = positions;

            Rectangle rectTitle = new Rectangle(0, 0, this.Width, titleHeight);
            // The two colours passed here are replaced by the ColorBlend assigned below. The
            // rectangle must have positive width and height, because LinearGradientBrush throws on
            // an empty rectangle; a zero TitleHeight or a zero-width control fails here.
            LinearGradientBrush brushTitle
                = new LinearGradientBrush(rectTitle,
                titleBackgroundColor,
                Blend(this.BackColor, this.BackColor, 10),
                LinearGradientMode.Vertical);
            brushTitle.InterpolationColors = colorBlend;
            e.FillRectangle(brushTitle, rectTitle);
            // A brush is created on every paint, so it is released here instead of being left for
            // the finalizer.
            brushTitle.Dispose();
        }

        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        /// <param name="paintText"></param>
        /// <param name="paintFont"></param>
        /// <param name="textArea"></param>
        private void paintText(Graphics e, string paintText,
            Font paintFont, Rectangle textArea)
        {
            if (e == null) { return; }
            if (!string.IsNullOrEmpty(paintText))
            {
                SizeF sizeText = e.MeasureString(paintText, paintFont);//得到文本的实际尺寸
                if (sizeText.Width > textArea.Width)//如果文本的实际宽度大于显示的区域
                {
                    // Truncation uses the average character width. For example, 20 characters
                    // measuring 200 pixels in a 100-pixel area give fCharW = 10 and iShowCharCount
                    // = 10, so the first 8 characters are kept and "..." is appended.
                    float fCharW = sizeText.Width / paintText.Length;//得到字符的平均宽度
                    // Convert.ToInt32 rounds a float to the nearest integer instead of truncating
                    // it.
                    int iShowCharCount = Convert.ToInt32(textArea.Width / fCharW);//得到可显示的字符数
                    // If iShowCharCount is below 2, only "..." is shown.
                    paintText = paintText.Substring(0, Math.Max(0, iShowCharCount - 2)) + "...";//显示的时候加三点并且只显示部分
                }

                #region 文本垂直居中
                // Near alignment keeps the text at the left edge of textArea, and Center alignment
                // centres it within the padded row height.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                #endregion

                //绘制绘图区域的文本
                e.DrawString(paintText,
                    paintFont, new SolidBrush(Color.Black),
                    textArea, sf);
            }
        }

        /// <summary>
        /// 绘制外边框
        /// </summary>
        /// <param name="e"></param>
        protected void paintBorder(Graphics e)
        {
            if (e == null) { return; }
            // Draws a one-pixel solid line along the edges of the full control rectangle in
            // borderColor.
            ControlPaint.DrawBorder(e,
                new Rectangle(0, 0, this.Width, this.Height),
                borderColor,
                ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 按比例混合两种颜色的方法，可以重用
        /// </summary>
        /// <param name="SColor">Start Color</param>
        /// <param name="DColor">End Color</param>
        /// <param name="Percentage">Range</param>
        /// <returns></returns>
        private static Color Blend(Color SColor, Color DColor, int Percentage)
        {
            // Each channel moves Percentage percent of the way from SColor to DColor, and integer
            // division drops the remainder. For example, R = 100 toward 255 at 70 gives 100 + 155
            // * 70 / 100 = 208. At 0 the result is SColor's RGB, and at 100 it is DColor's. Alpha
            // is dropped, so the result is always opaque.
            int myRed = SColor.R + (((DColor.R - SColor.R) * Percentage) / 100);
            int myGreen = SColor.G + (((DColor.G - SColor.G) * Percentage) / 100);
            int myBlue = SColor.B + (((DColor.B - SColor.B) * Percentage) / 100);
            return Color.FromArgb(myRed, myGreen, myBlue);
        }
    }
}
