/*
 * Paints four parts of an ndMonthEvent calendar: a header band with month and year step buttons
 * and a title, a footer with a today colour swatch and date, a strip of weekday names, and a
 * column of sideways week date ranges. Each class holds a back-reference to the calendar, copies
 * its area from a calendar rectangle property in Setup, and builds a Region there for hit tests.
 * IsVisible, MouseDown and Dispose all read that Region, which is null until Setup has run.
 * Property setters store a changed value and invalidate the part's cached area only while the
 * calendar reports that part visible. Clicks act only for the left button and are passed on to
 * calendar methods such as SelectToday or SelectWeekRow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NDOperator;
using NDUtility;
using NDFunction;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Drawing.Printing;

namespace SolvaVel.UILibrary.CustomControl
{
	/// <summary>
	/// Header band: holds the title and up to two pairs of step buttons, tracks each button's
	/// visual state across mouse events, and reports presses to the calendar.
	/// </summary>
	public class eHeader : IDisposable
	{
		// Fields
		ndMonthEvent m_calendar;

		/// <summary>
		/// These initial colours and this font are replaced in the constructor, so the defaults
		/// that take effect are set there.
		/// </summary>
		Color m_backColor = SystemColors.ActiveCaption;
		Color m_foreColor = SystemColors.ActiveCaptionText;
		Font m_font = new Font("Arial", 18, FontStyle.Bold);

		string m_text;
		/// <summary>
		/// Shown only while m_text is null or empty.
		/// </summary>
		string m_dateString;
		ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

		/// <summary>
		/// Recomputed by Setup from the header width and from which selectors are on.
		/// </summary>
		Rectangle m_textRect = new Rectangle();

		Rectangle m_rect = new Rectangle();
		Region m_region;
		bool m_yearSelector = true;
		bool m_monthSelector = true;
		Rectangle m_prevYearBtnRect = new Rectangle();
		Rectangle m_nextYearBtnRect = new Rectangle();
		/// <summary>
		/// Inactive buttons ignore presses and hover, and MouseUp leaves them Inactive; the other
		/// states cycle between Flat, Normal and Pushed.
		/// </summary>
		ButtonState m_prevYearBtnState = ButtonState.Flat;
		ButtonState m_nextYearBtnState = ButtonState.Flat;

		Rectangle m_prevBtnRect = new Rectangle();
		Rectangle m_nextBtnRect = new Rectangle();
		ButtonState m_prevBtnState = ButtonState.Flat;
		ButtonState m_nextBtnState = ButtonState.Flat;
		/// <summary>
		/// Set when a press lands on an active button and cleared in MouseUp; while it is set,
		/// MouseMove leaves a hovered Pushed button as it is.
		/// </summary>
		bool isMouseDown;

		// Methods
		public eHeader(ndMonthEvent calendar)
		{
			this.m_calendar = calendar;
			this.m_backColor = Color.FromArgb(0, 84, 227);
			this.m_foreColor = System.Drawing.Color.White;
			// Reads m_calendar.Font, so the calendar must already exist and have a font; the
			// header uses that family at 8.25 points in bold.
			this.m_font = new System.Drawing.Font(this.m_calendar.Font.FontFamily.Name, (float)8.25f, System.Drawing.FontStyle.Bold);
		}

		// Properties
		internal System.Drawing.Color BackColor
		{
			get
			{
				return this.m_backColor;
			}
			set
			{
				// Skipping equal values avoids a repaint. Only the header area cached by the last
				// Setup is invalidated, so a value set before Setup repaints the empty rectangle.
				if (this.m_backColor != value)
				{
					this.m_backColor = value;
					if (this.m_calendar.HeaderVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.Color ForeColor
		{
			get
			{
				return this.m_foreColor;
			}
			set
			{
				if (this.m_foreColor != value)
				{
					this.m_foreColor = value;
					if (this.m_calendar.HeaderVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.Font Font
		{
			get
			{
				return this.m_font;
			}
			set
			{
				// Font does not overload != for this comparison, so this compares references: a
				// distinct but identical Font still counts as a change.
				if (this.m_font != value)
				{
					this.m_font = value;
					if (this.m_calendar.HeaderVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}
		
		internal string Text
		{
			get
			{
				return this.m_text;
			}
			set
			{
				if (this.m_text != value)
				{
					this.m_text = value;
					if (this.m_calendar.HeaderVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal string DateString
		{
			get
			{
				return this.m_dateString;
			}
			set
			{
				if (this.m_dateString != value)
				{
					this.m_dateString = value;
					if (this.m_calendar.HeaderVisiable)
					{
						// A new date string changes nothing on screen while a title text is set,
						// because Draw then shows m_text instead.
						if (string.IsNullOrEmpty(this.m_text))
						{
							this.m_calendar.Invalidate(this.m_rect);
						}
					}
				}
			}
		}

		internal System.Drawing.ContentAlignment TextAlign
		{
			get
			{
				return this.m_textAlign;
			}
			set
			{
				if (this.m_textAlign != value)
				{
					this.m_textAlign = value;
					if (this.m_calendar.HeaderVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal bool YearSelector
		{
			get
			{
				return this.m_yearSelector;
			}
			set
			{
				if (this.m_yearSelector != value)
				{
					this.m_yearSelector = value;
					if (this.m_calendar.HeaderVisiable)
					{
						// Turning a selector on or off moves the other button pair and resizes the
						// title, so the layout is rebuilt before the repaint.
						this.Setup();
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal bool MonthSelector
		{
			get
			{
				return this.m_monthSelector;
			}
			set
			{
				if (this.m_monthSelector != value)
				{
					this.m_monthSelector = value;
					if (this.m_calendar.HeaderVisiable)
					{
						this.Setup();
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		// Methods
		internal void Setup()
		{
			this.m_rect = this.m_calendar.HeaderRectangle;
			// Setup replaces the Region each time it runs, disposing the old one, so Setup must
			// run before IsVisible, MouseDown or Dispose.
			if (this.m_region != null)
			{
				this.m_region.Dispose();
			}
			this.m_region = new Region(this.m_rect);
			// num is the left inset in pixels and grows by 50 for each selector that is on. With a
			// 300-pixel header and both selectors on: month buttons at x 20 and 260, year buttons
			// at x 70 and 210, num ends at 120, and the title gets x 122 with width 300 - 240 - 8
			// = 52.
			int num = 20;
			if (this.m_monthSelector)
			{
				this.m_prevBtnRect = new Rectangle(num, 5, 40, 20);
				this.m_nextBtnRect = new Rectangle((this.m_rect.Width - num) - 20, 5, 40, 20);
				num += 50;
			}
			else
			{
				// Empty rectangles make the hit tests in MouseDown and MouseMove miss and give
				// Draw nothing to draw into.
				this.m_prevBtnRect = new Rectangle(0, 0, 0, 0);
				this.m_nextBtnRect = new Rectangle(0, 0, 0, 0);
			}
			if (this.m_yearSelector)
			{
				this.m_prevYearBtnRect = new Rectangle(num, 5, 40, 20);
				this.m_nextYearBtnRect = new Rectangle((this.m_rect.Width - num) - 20, 5, 40, 20);
				num += 50;
			}
			else
			{
				this.m_prevYearBtnRect = new Rectangle(0, 0, 0, 0);
				this.m_nextYearBtnRect = new Rectangle(0, 0, 0, 0);
			}
			this.m_textRect = new Rectangle(num + 2, 0, (this.m_rect.Width - (2 * num)) - 8, this.m_rect.Height);
		}

		internal bool IsVisible(Rectangle clip)
		{
			// True when any part of clip overlaps the header area.
			return this.m_region.IsVisible(clip);
		}

		internal void MouseDown(Point mouseLocation, MouseButtons button)
		{
			// Regions are built from the rectangles of the last Setup on each call and disposed at
			// the end, whether or not the click hits anything.
			Region region = new Region(this.m_prevBtnRect);
			Region region2 = new Region(this.m_nextBtnRect);
			Region region3 = new Region(this.m_prevYearBtnRect);
			Region region4 = new Region(this.m_nextYearBtnRect);
			// Only a primary click acts; the primary button arrives as Left even when the
			// buttons are swapped.
			if (this.m_region.IsVisible(mouseLocation) && (button == MouseButtons.Left))
			{
				if (this.m_monthSelector)
				{

					// A button already Pushed or Inactive ignores the press, so a button fires
					// once until MouseUp sets it back to Normal. The state is set before the
					// calendar handler runs.
					if (region.IsVisible(mouseLocation) && ((this.m_prevBtnState != ButtonState.Inactive) && (this.m_prevBtnState != ButtonState.Pushed)))
					{
						this.m_prevBtnState = ButtonState.Pushed;
						this.m_calendar.OnPrevMonthButtonClick(new EventArgs());
						this.isMouseDown = true;
					}
					if (region2.IsVisible(mouseLocation) && ((this.m_nextBtnState != ButtonState.Inactive) && (this.m_nextBtnState != ButtonState.Pushed)))
					{
						this.m_nextBtnState = ButtonState.Pushed;
						this.m_calendar.OnNextMonthButtonClick(new EventArgs());
						this.isMouseDown = true;
					}
				}
				// Month and year buttons are tested independently; both pairs use the same 40 by
				// 20 size at y 5.
				if (this.m_yearSelector)
				{
					if (region3.IsVisible(mouseLocation) && ((this.m_prevYearBtnState != ButtonState.Inactive) && (this.m_prevYearBtnState != ButtonState.Pushed)))
					{
						this.m_prevYearBtnState = ButtonState.Pushed;
						this.m_calendar.OnPrevYearButtonClick(new EventArgs());
						this.isMouseDown = true;
					}
					if (region4.IsVisible(mouseLocation) && ((this.m_nextYearBtnState != ButtonState.Inactive) && (this.m_nextYearBtnState != ButtonState.Pushed)))
					{
						this.m_nextYearBtnState = ButtonState.Pushed;
						this.m_calendar.OnNextYearButtonClick(new EventArgs());
						this.isMouseDown = true;
					}
				}
			}
			region.Dispose();
			region2.Dispose();
			region3.Dispose();
			region4.Dispose();
		}

		internal void MouseUp()
		{
			// Every button not Inactive returns to Normal rather than Flat. It stays Normal until
			// a later MouseMove outside it makes it Flat.
			if (this.m_prevBtnState != ButtonState.Inactive)
			{
				this.m_prevBtnState = ButtonState.Normal;
			}
			if (this.m_nextBtnState != ButtonState.Inactive)
			{
				this.m_nextBtnState = ButtonState.Normal;
			}
			if (this.m_prevYearBtnState != ButtonState.Inactive)
			{
				this.m_prevYearBtnState = ButtonState.Normal;
			}
			if (this.m_nextYearBtnState != ButtonState.Inactive)
			{
				this.m_nextYearBtnState = ButtonState.Normal;
			}
			this.isMouseDown = false;
			// Invalidates the whole calendar, not just m_rect.
			this.m_calendar.Invalidate();
		}

		internal void MouseMove(Point mouseLocation)
		{
			// Hover rules: outside a button it goes Flat; inside it goes Normal unless a press is
			// held, in which case its Pushed state stays.
			Region region = new Region(this.m_prevBtnRect);
			Region region2 = new Region(this.m_nextBtnRect);
			Region region3 = new Region(this.m_prevYearBtnRect);
			Region region4 = new Region(this.m_nextYearBtnRect);
			if (this.m_monthSelector)
			{
				if (!region.IsVisible(mouseLocation))
				{
					if (this.m_prevBtnState != ButtonState.Inactive)
					{
						this.m_prevBtnState = ButtonState.Flat;
					}
				}
				else if ((this.m_prevBtnState != ButtonState.Inactive) && !this.isMouseDown)
				{
					this.m_prevBtnState = ButtonState.Normal;
				}
				if (!region2.IsVisible(mouseLocation))
				{
					if (this.m_nextBtnState != ButtonState.Inactive)
					{
						this.m_nextBtnState = ButtonState.Flat;
					}
				}
				else if ((this.m_nextBtnState != ButtonState.Inactive) && !this.isMouseDown)
				{
					this.m_nextBtnState = ButtonState.Normal;
				}
			}
			if (this.m_yearSelector)
			{
				if (!region3.IsVisible(mouseLocation))
				{
					if (this.m_prevYearBtnState != ButtonState.Inactive)
					{
						this.m_prevYearBtnState = ButtonState.Flat;
					}
				}
				else if ((this.m_prevYearBtnState != ButtonState.Inactive) && !this.isMouseDown)
				{
					this.m_prevYearBtnState = ButtonState.Normal;
				}
				if (!region4.IsVisible(mouseLocation))
				{
					if (this.m_nextYearBtnState != ButtonState.Inactive)
					{
						this.m_nextYearBtnState = ButtonState.Flat;
					}
				}
				else if ((this.m_nextYearBtnState != ButtonState.Inactive) && !this.isMouseDown)
				{
					this.m_nextYearBtnState = ButtonState.Normal;
				}
			}
			// Only a move over the header repaints it, so state changes made while the pointer is
			// elsewhere appear at the next repaint.
			if (this.m_region.IsVisible(mouseLocation))
			{
				this.m_calendar.Invalidate(this.m_rect);
			}
			region.Dispose();
			region2.Dispose();
			region3.Dispose();
			region4.Dispose();
		}

		internal void Draw(Graphics g)
		{
			// Brushes are created per paint and disposed at the end.
			Brush brush = new SolidBrush(this.m_foreColor);
			Brush brush2 = new SolidBrush(this.m_backColor);
			g.FillRectangle(brush2, this.m_rect);
			if (this.m_monthSelector)
			{
				// The month buttons show double arrows and the year buttons single ones, each
				// centred in its rectangle.
				g.DrawString(">>", this.m_font, brush, this.m_nextBtnRect, this.m_calendar.GetStringFormat(ContentAlignment.MiddleCenter));
				g.DrawString("<<", this.m_font, brush, this.m_prevBtnRect, this.m_calendar.GetStringFormat(ContentAlignment.MiddleCenter));
			}
			if (this.m_yearSelector)
			{
				g.DrawString(">", this.m_font, brush, this.m_nextYearBtnRect, this.m_calendar.GetStringFormat(ContentAlignment.MiddleCenter));
				g.DrawString("<", this.m_font, brush, this.m_prevYearBtnRect, this.m_calendar.GetStringFormat(ContentAlignment.MiddleCenter));
			}
			// Falls back to the date string when no title text is set; if both are null, nothing
			// readable is drawn.
			if (string.IsNullOrEmpty(this.m_text))
			{
				g.DrawString(this.m_dateString, this.m_font, brush, this.m_textRect, this.m_calendar.GetStringFormat(this.m_textAlign));
			}
			else
			{
				g.DrawString(this.m_text, this.m_font, brush, this.m_textRect, this.m_calendar.GetStringFormat(this.m_textAlign));
			}
			brush.Dispose();
			brush2.Dispose();
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.m_region.Dispose();
		}

		#endregion
	}

	/// <summary>
	/// Footer band: paints a swatch in the calendar's TodayColor next to a label, and selects today
	/// on a left click anywhere in the band.
	/// </summary>
	public class eFooter : IDisposable
	{
		// Fields
		ndMonthEvent m_calendar;

		Color m_backColor;
		Color m_foreColor;
		Font m_font;
		string m_text;
		ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;

		Rectangle m_colorRect = new Rectangle();
		Rectangle m_textRect = new Rectangle();

		Rectangle m_rect = new Rectangle();
		Region m_region;

		// Methods
		public eFooter(ndMonthEvent calendar)
		{
			this.m_calendar = calendar;
			this.m_backColor = System.Drawing.Color.White;
			this.m_foreColor = System.Drawing.Color.Black;
			// Same family as the calendar font, 8.25 points, regular weight.
			this.m_font = new System.Drawing.Font(this.m_calendar.Font.FontFamily.Name, (float)8.25f, System.Drawing.FontStyle.Regular);
		}

		// Properties
		internal Color BackColor
		{
			get
			{
				return this.m_backColor;
			}
			set
			{
				if (this.m_backColor != value)
				{
					this.m_backColor = value;
					if (this.m_calendar.FooterVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.Color ForeColor
		{
			get
			{
				return this.m_foreColor;
			}
			set
			{
				if (this.m_foreColor != value)
				{
					this.m_foreColor = value;
					if (this.m_calendar.FooterVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.Font Font
		{
			get
			{
				return this.m_font;
			}
			set
			{
				if (this.m_font != value)
				{
					this.m_font = value;
					if (this.m_calendar.FooterVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.ContentAlignment TextAlign
		{
			get
			{
				return this.m_textAlign;
			}
			set
			{
				if (this.m_textAlign != value)
				{
					this.m_textAlign = value;
					if (this.m_calendar.FooterVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal string Text
		{
			get
			{
				return this.m_text;
			}
			set
			{
				if (this.m_text != value)
				{
					this.m_text = value;
					if (this.m_calendar.FooterVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		// Methods
		internal void Setup()
		{
			this.m_rect = this.m_calendar.FooterRectangle;
			if (this.m_region != null)
			{
				this.m_region.Dispose();
			}
			this.m_region = new Region(this.m_rect);
			int num = 4;
			int footerHeight = this.m_calendar.FooterHeight;
			// With num 4 and a FooterHeight of 24, the swatch is a 16 by 16 square at (4, Y + 4).
			// The label then starts at 4 + 4 + 16 + 4 = 28 and is W - 28 wide, so 272 for a
			// 300-pixel footer. Both x values are counted from 0, not from m_rect.X, while y
			// follows m_rect.Y.
			this.m_colorRect = new Rectangle(num, this.m_rect.Y + num, footerHeight - (num * 2), footerHeight - (num * 2));
			this.m_textRect = new Rectangle(num + this.m_colorRect.X + this.m_colorRect.Width + num, this.m_rect.Y, ((this.m_rect.Width - num) - this.m_colorRect.X) - this.m_colorRect.Width - num, this.m_rect.Height);
		}

		internal bool IsVisible(Rectangle clip)
		{
			return this.m_region.IsVisible(clip);
		}

		internal void MouseDown(Point mouseLocation, MouseButtons button)
		{
			// There is no smaller target: any left click in the footer area selects today.
			if (this.m_region.IsVisible(mouseLocation) && (button == MouseButtons.Left))
			{
				this.m_calendar.SelectToday();
			}
		}

		internal void Draw(Graphics g)
		{
			Brush brush = new SolidBrush(this.m_calendar.TodayColor);
			Brush brush2 = new SolidBrush(this.m_foreColor);
			Brush brush3 = new SolidBrush(this.m_backColor);
			g.FillRectangle(brush3, this.m_rect);
			g.FillRectangle(brush, this.m_colorRect);
			// The border uses a darker shade of TodayColor so the swatch stays visible against a
			// light background.
			ControlPaint.DrawBorder(g, this.m_colorRect, ControlPaint.Dark(this.m_calendar.TodayColor), ButtonBorderStyle.Solid);
			if (string.IsNullOrEmpty(this.m_text))
			{
				// With no text set, the label shows the current date in yyyy-MM-dd form, read at
				// each paint.
				g.DrawString(System.DateTime.Today.ToString("yyyy-MM-dd"), this.m_font, brush2, this.m_textRect, this.m_calendar.GetStringFormat(this.m_textAlign));
			}
			else
			{
				g.DrawString(this.m_text, this.m_font, brush2, this.m_textRect, this.m_calendar.GetStringFormat(this.m_textAlign));
			}
			brush.Dispose();
			brush2.Dispose();
			brush3.Dispose();
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.m_region.Dispose();
		}

		#endregion
	}

	/// <summary>
	/// Weekday-name strip: seven equal columns, starting at the calendar's week start day, with a
	/// left click selecting a whole column.
	/// </summary>
	public class eWeek : IDisposable
	{
		// Fields
		ndMonthEvent m_calendar;

		Color m_backColor = Color.LightCyan;
		Color m_fontColor = Color.Black;
		Font m_font;
		ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
		List<string> m_weekTextList = new List<string>();
		List<Rectangle> m_weekRectList = new List<Rectangle>();

		Rectangle m_rect = new Rectangle();
		Region m_region;

		// Methods
		public eWeek(ndMonthEvent calendar)
		{
			this.m_calendar = calendar;
			this.m_font = new System.Drawing.Font(this.m_calendar.Font.FontFamily.Name, (float)8.25f, System.Drawing.FontStyle.Regular);
		}

		// Properties
		public System.Drawing.Color BackColor
		{
			get
			{
				return this.m_backColor;
			}
			set
			{
				if (this.m_backColor != value)
				{
					this.m_backColor = value;
					if (this.m_calendar.WeekVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		public System.Drawing.Color ForeColor
		{
			get
			{
				return this.m_fontColor;
			}
			set
			{
				if (this.m_fontColor != value)
				{
					this.m_fontColor = value;
					if (this.m_calendar.WeekVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		public System.Drawing.Font Font
		{
			get
			{
				return this.m_font;
			}
			set
			{
				if (this.m_font != value)
				{
					this.m_font = value;
					if (this.m_calendar.WeekVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		public System.Drawing.ContentAlignment TextAlign
		{
			get
			{
				return this.m_textAlign;
			}
			set
			{
				if (this.m_textAlign != value)
				{
					this.m_textAlign = value;
					if (this.m_calendar.WeekVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		// Methods
		internal void Setup()
		{
			this.m_rect = this.m_calendar.WeekRectangle;
			if (this.m_region != null)
			{
				this.m_region.Dispose();
			}
			this.m_region = new Region(this.m_rect);
			// The column width is W / 7 and half the leftover pixels go to the left margin. For W
			// = 300: columns are 42 wide, the remainder 6 gives a margin of 3, and the columns
			// cover X + 3 to X + 297.
			int num = this.m_rect.Width / 7;
			int num2 = (this.m_rect.Width % 7) / 2;
			int x = this.m_rect.X + num2;
			int y = this.m_rect.Y;
			// weekStart is read as a DayOfWeek number, where 0 is Sunday and 6 is Saturday.
			int num5 = (int)this.m_calendar.weekStart;
			DateTimeFormatInfo currentInfo = DateTimeFormatInfo.CurrentInfo;
			this.m_weekTextList.Clear();
			this.m_weekRectList.Clear();
			for (int i = 0; i < 7; i++)
			{
				this.m_weekRectList.Add(new Rectangle(x + (num * i), y, num, this.m_rect.Height));
				// Full day names from the current culture, so the labels follow the thread culture
				// at Setup time, not at paint time.
				this.m_weekTextList.Add(currentInfo.GetDayName((DayOfWeek)num5));
				// Wraps Saturday back to Sunday, so for a Monday start the columns run Monday to
				// Sunday.
				if (num5 >= 6)
				{
					num5 = 0;
				}
				else
				{
					num5++;
				}
			}
		}

		internal bool IsVisible(Rectangle clip)
		{
			return this.m_region.IsVisible(clip);
		}

		internal void MouseDown(Point mouseLocation, MouseButtons button)
		{
			if (this.m_region.IsVisible(mouseLocation) && (button == MouseButtons.Left))
			{
				int index = -1;
				// Clicks in the side margins fall in no column, so index stays -1 and nothing is
				// selected.
				for (int i = 0; i < 7; i++)
				{
					using (Region region = new Region(this.m_weekRectList[i]))
					{
						if (region.IsVisible(mouseLocation))
						{
							index = i;
							break;
						}
					}
				}
				if (index != -1)
				{
					// index is the column position counted from the week start, not a DayOfWeek
					// value.
					this.m_calendar.SelectWeekColumn(index);
				}
			}
		}

		internal void Draw(Graphics g)
		{
			Brush brush = new SolidBrush(this.m_fontColor);
			Brush brush2 = new SolidBrush(this.m_backColor);
			g.FillRectangle(brush2, this.m_rect);
			for (int i = 0; i < this.m_weekRectList.Count; i++)
			{
				g.DrawString(this.m_weekTextList[i], this.m_font, brush, this.m_weekRectList[i], this.m_calendar.GetStringFormat(this.m_textAlign));
				
				// A pen is created and disposed for each column.
				Pen pen = new Pen(Color.Black , 1);
				Point p1 = new Point(this.m_weekRectList[i].Right, this.m_weekRectList[i].Y);
				Point p2 = new Point(this.m_weekRectList[i].Right, this.m_weekRectList[i].Bottom);
				Point p3 = new Point(this.m_weekRectList[i].X, this.m_weekRectList[i].Bottom);
				Point p4 = new Point(this.m_weekRectList[i].Right, this.m_weekRectList[i].Bottom);
				

				// Each column gets a bottom rule; only the first six get a right-hand separator,
				// so the strip's right edge has none.
				if (i < 6)
				{
					g.DrawLine(pen, p1, p2);
				}
				g.DrawLine(pen, p3, p4);
				
				pen.Dispose();

			}
			brush.Dispose();
			brush2.Dispose();
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.m_region.Dispose();
		}

		#endregion
	}

	/// <summary>
	/// Week column beside the day grid: six rows, each drawn as a prebuilt image of a date range
	/// turned sideways, with a left click selecting that row.
	/// </summary>
	public class eWeekNumber : IDisposable
	{
		// Fields
		ndMonthEvent m_calendar;

		Color m_backColor = Color.White;
		Color m_fontColor = Color.Black;
		Font m_font;
		ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
		/// <summary>
		/// Week numbers counted by Setup; Draw does not use them, and they are exposed only through
		/// WeekNumberList.
		/// </summary>
		List<int> m_weekNumberList = new List<int>();
		List<Rectangle> m_weekNumberRectList = new List<Rectangle>();

		Rectangle m_rect = new Rectangle();
		Region m_region;

		/// <summary>
		/// Owned by this object: Setup disposes and rebuilds these images, and Dispose releases
		/// them.
		/// </summary>
		List<Image> m_listImage = new List<Image>();
		// Methods
		public eWeekNumber(ndMonthEvent calendar)
		{
			this.m_calendar = calendar;
			this.m_font = new System.Drawing.Font(this.m_calendar.Font.FontFamily.Name, (float)8.25f, System.Drawing.FontStyle.Regular);
		}

		// Properties
		internal System.Drawing.Color BackColor
		{
			get
			{
				return this.m_backColor;
			}
			set
			{
				if (this.m_backColor != value)
				{
					this.m_backColor = value;
					if (this.m_calendar.WeekNumberVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.Color ForeColor
		{
			get
			{
				return this.m_fontColor;
			}
			set
			{
				if (this.m_fontColor != value)
				{
					this.m_fontColor = value;
					if (this.m_calendar.WeekNumberVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.Font Font
		{
			get
			{
				return this.m_font;
			}
			set
			{
				if (this.m_font != value)
				{
					this.m_font = value;
					if (this.m_calendar.WeekNumberVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Drawing.ContentAlignment TextAlign
		{
			get
			{
				return this.m_textAlign;
			}
			set
			{
				if (this.m_textAlign != value)
				{
					this.m_textAlign = value;
					if (this.m_calendar.WeekNumberVisiable)
					{
						this.m_calendar.Invalidate(this.m_rect);
					}
				}
			}
		}

		internal System.Collections.ObjectModel.ReadOnlyCollection<int> WeekNumberList
		{
			get
			{
				// The read-only wrapper is a view of the live list, so it shows the values from
				// the latest Setup.
				return this.m_weekNumberList.AsReadOnly();
			}
		}

		// Methods
		internal void Setup()
		{
			this.m_rect = this.m_calendar.WeekNumberRectangle;
			if (this.m_region != null)
			{
				this.m_region.Dispose();
			}
			this.m_region = new Region(this.m_rect);
			int num = this.m_rect.X;
			int top = this.m_rect.Y;
			int height = this.m_rect.Height;
			// When the weekday strip is shown, its height is taken off the top so the rows line up
			// with the day grid below it.
			if (this.m_calendar.WeekVisiable)
			{
				top += this.m_calendar.WeekHeight;
				height -= this.m_calendar.WeekHeight;
			}
			int width = this.m_rect.Width;
			// Six rows of height / 6, with half the remainder as a top offset: a height of 125
			// gives rows of 20 and an offset of 2.
			int num5 = height / 6;
			int num6 = (height % 6) / 2;
			// Rounds DayOfYear / 7 up: day 10 gives 1 + 1 = 2, and day 14 gives 2 + 0 = 2. The six
			// rows get this number and the five after it.
			int num7 = (this.m_calendar.CurrentDate.DayOfYear / 7) + ((this.m_calendar.CurrentDate.DayOfYear % 7) == 0 ? 0 : 1);
			this.m_weekNumberRectList.Clear();
			this.m_weekNumberList.Clear();
			for (int i = 0; i < 6; i++)
			{
				this.m_weekNumberRectList.Add(new Rectangle(num, top + num6 + (num5 * i), width, num5));
				this.m_weekNumberList.Add(num7);
				num7++;
			}
			foreach (Image oldImage in this.m_listImage)
			{
				oldImage.Dispose();
			}
			this.m_listImage.Clear();
			// time2 moves back by DayOfWeek, which counts from Sunday = 0, so it is the Sunday of
			// CurrentDate's week; time3 is the Saturday six days later. This does not depend on
			// weekStart.
			System.DateTime time2 = this.m_calendar.CurrentDate.AddDays((double)-((int)this.m_calendar.CurrentDate.DayOfWeek));
			System.DateTime time3 = time2.AddDays(6.0);
			System.Drawing.Brush brush = new System.Drawing.SolidBrush(this.m_fontColor);
			System.Drawing.Brush brush2 = new System.Drawing.SolidBrush(this.m_backColor);
			System.Drawing.Pen pen = new System.Drawing.Pen(System.Windows.Forms.ControlPaint.Dark(this.m_backColor));
			// The rectangles above keep the real sizes; only the bitmaps are clamped to at least 1
			// pixel, because Bitmap rejects zero or negative sizes.
			if (num5 <= 0)
			{
				num5 = 1;
			}
			if (width <= 0)
			{
				width = 1;
			}
			for (int j = 0; j < 6; j++)
			{
				string str = " " + time2.ToString("MM-dd") + "  -  " + time3.ToString("MM-dd");
				// The bitmap is row height wide and column width tall, that is sideways; the
				// 270-degree rotation later turns it to match the row rectangle.
				Image image = new Bitmap(num5, width);
				Graphics graphics = Graphics.FromImage(image);
				graphics.FillRectangle(brush2, new Rectangle(0, 0, num5, width));
				SizeF layoutArea = new SizeF((float)num5, (float)width);
				int x = 0;
				int charactersFitted;
				int linesFilled;
				// If the label wraps, it is cut to about half the characters that fit: with 15
				// fitted, x = 8. Trailing characters are then removed until the Encoding.Default
				// byte count is at most 8. For the single-byte digits, spaces and hyphens this
				// format yields, that keeps the first 8 characters.
				graphics.MeasureString(str, this.m_font, layoutArea, this.m_calendar.GetStringFormat(ContentAlignment.MiddleLeft), out charactersFitted, out linesFilled);
				if (linesFilled > 1)
				{
					x = charactersFitted / 2;
					if (charactersFitted % 2 != 0)
					{
						x++;
					}
					while ((System.Text.Encoding.Default.GetBytes(str).Length > x) && (str.Length > 0))
					{
						str = str.Substring(0, str.Length - 1);
					}
				}
				graphics.DrawString(str, this.m_font, brush, new System.Drawing.Rectangle(0, 0, num5, width), this.m_calendar.GetStringFormat(ContentAlignment.MiddleLeft));
				System.Drawing.Point pt = new System.Drawing.Point(0, 0);
				System.Drawing.Point point3 = new System.Drawing.Point(0, width);
				// A line along the bitmap's left edge becomes the bottom edge of the row after the
				// rotation, and the text then reads from bottom to top.
				graphics.DrawLine(pen, pt, point3);
				// The Graphics is released before RotateFlip changes the bitmap.
				graphics.Dispose();
				image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
				this.m_listImage.Add(image);
				// Each row moves on one week, giving six consecutive Sunday-to-Saturday ranges.
				time2 = time2.AddDays(7.0);
				time3 = time3.AddDays(7.0);
			}
			pen.Dispose();
			brush2.Dispose();
			brush.Dispose();
		}

		internal void MouseDown(System.Drawing.Point mouseLocation, System.Windows.Forms.MouseButtons button)
		{
			if (this.m_region.IsVisible(mouseLocation) && (button == MouseButtons.Left))
			{
				int index = -1;
				// Passes the row position 0 to 5 to SelectWeekRow; a click in the top offset or
				// above the rows finds no row.
				for (int i = 0; i < 6; i++)
				{
					using (System.Drawing.Region region = new System.Drawing.Region(this.m_weekNumberRectList[i]))
					{
						if (region.IsVisible(mouseLocation))
						{
							index = i;
							break;
						}
					}
				}
				if (index != -1)
				{
					this.m_calendar.SelectWeekRow(index);
				}
			}
		}

		internal void Draw(Graphics g)
		{
			System.Drawing.Brush brush = new System.Drawing.SolidBrush(this.m_backColor);
			g.FillRectangle(brush, this.m_rect);
			for (int i = 0; i < this.m_listImage.Count; i++)
			{
				// DrawImage scales each image into its row rectangle, so the bitmaps clamped to 1
				// pixel are stretched or shrunk to fit.
				g.DrawImage(this.m_listImage[i], this.m_weekNumberRectList[i]);
			}
			brush.Dispose();
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.m_region.Dispose();
			foreach (Image image in this.m_listImage)
			{
				image.Dispose();
			}
			this.m_listImage.Clear();
		}

		#endregion
	}
}
