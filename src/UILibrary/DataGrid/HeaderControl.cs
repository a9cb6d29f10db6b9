/*
 * Draws a custom column header strip above a DataGrid and tracks which header is pressed. Attach
 * must run first: it copies header texts and widths from the grid's first table style, lays the
 * headers out side by side, places the strip on the grid's top edge and creates the off-screen
 * bitmap. OnPaint draws into that bitmap and copies it to the screen in one step. The mouse
 * handlers set a header's Pushed flag, so its text is drawn one pixel lower and to the right.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Drawing;

namespace UILibrary.DataGrid
{
	public class HeaderControl: Control
	{
		Pen borderPen;
		Brush textBrush;
		ArrayList headerList;
		Graphics gxOff; //Buffered Graphics for display
		Bitmap bitmapOff; //Bitmap for double-buffer
		System.Windows.Forms.DataGrid grid;
		Color backColor;
		Color foreColor;
		Color borderColor;
		LinearGradient backroundGradient;

		internal System.Drawing.Point[] m_arrowPoints = new System.Drawing.Point[3];
		Size DropArrowSize = new Size(7, 4);
		public HeaderControl()
		{
			this.backColor = SystemColors.Control;
			this.foreColor = SystemColors.ControlText;
			borderPen = new Pen(Color.Black);
			textBrush = new SolidBrush(foreColor);
			headerList = new ArrayList();
			this.Height = 22;
		}

		public void Attach(System.Windows.Forms.DataGrid grid)
		{
			this.grid = grid;
			headerList.Clear();
			// Headers are laid end to end: widths 50 and 80 give lefts 0 and 50, filling 130 px.
			int left = 0;
			foreach (System.Windows.Forms.DataGridColumnStyle col in grid.TableStyles[0].GridColumnStyles)
			{
				Header header = new Header(col.HeaderText);
				header.Width = col.Width;
				header.Left = left;
				left += col.Width;
				this.headerList.Add(header);
			}
			this.Width = grid.Width;
			this.Left = grid.Left;
			// The strip ends one pixel below the grid's top, overlapping its top edge.
			this.Top = grid.Top - this.Height + 1;
			// The buffer keeps the size the control has at this point; later size changes do not
			// reallocate it.
			bitmapOff = new Bitmap(this.Width, this.Height);
			gxOff = Graphics.FromImage(bitmapOff);

		}
		public LinearGradient BackroundGradient
		{
			get { return this.backroundGradient;}
			set { this.backroundGradient = value;}
		}

		public Color BackColor
		{
			get{return this.backColor;}
			set{this.backColor = value;}
		}
		public Color ForeColor
		{
			get{return this.foreColor;}
			set
			{ 
				if(this.foreColor != value)
				{
					this.foreColor = value;
					this.textBrush.Dispose();
					this.textBrush = new SolidBrush(foreColor);
				}
			}
		}
		public Color BorderColor
		{
			get
			{ 
				return borderColor; 
			}
			set
			{ 
				if(this.borderColor != value)
				{
					this.borderColor = value;
					this.borderPen.Dispose();
					this.borderPen = new Pen(borderColor); 
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			Graphics g = gxOff;
			// The buffer is reused between paints, so it is cleared first. A gradient, when set,
			// covers the whole client area from top to bottom.
			g.Clear(this.backColor);
			if(this.backroundGradient != null)
			{
				GradientFill.Fill(g,this.ClientRectangle,backroundGradient.LinearColors[0],backroundGradient.LinearColors[1],FillDirection.TopToBottom);
			}

			System.Drawing.Rectangle rect = System.Drawing.Rectangle.Empty;
			int left = 0;
			for (int x = 0; x < this.headerList.Count; x++)
			{
				Header header = (Header)headerList[x];
				SizeF size = g.MeasureString(header.Text, this.Font);
				switch(header.TextAlign)
				{
					case HorizontalAlignment.Center :
						// Centred text: a 100 px header at left 50 with 40 px text starts at 30 +
						// 50 = 80.
						rect = new System.Drawing.Rectangle((int)((header.Width - size.Width) / 2) + left
							,(int)(this.Height - size.Height) / 2
							,(int)size.Width
							, (int)size.Height);
						break;
					case HorizontalAlignment.Left:
						rect = new System.Drawing.Rectangle(left + 5
							,(int)(this.Height - size.Height) / 2
							,(int)size.Width
							, (int)size.Height);
						break;
					case HorizontalAlignment.Right:
						// Right-aligned text ends at the header's right edge.
						rect = new System.Drawing.Rectangle((int)(header.Width - size.Width) + left
							,(int)(this.Height - size.Height) / 2
							,(int)size.Width
							, (int)size.Height);
						break;
				}

				if( header.Pushed )
				{
					rect.X += 1;
					rect.Y += 1;
				}

				g.DrawString(header.Text,this.Font,textBrush,rect);
				
				// A separator is drawn at each header's left edge.
				g.DrawLine(borderPen,left,0,left,this.Height);
				left += header.Width;
			}
			DrawBorder(g);

			e.Graphics.DrawImage(bitmapOff,0,0);

		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			for ( int x = 0; x < this.headerList.Count; x++)
			{
				Header header = (Header)this.headerList[x];
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(header.Left, 0, header.Width,this.Height);
				// The first header hit is pushed and the loop stops, so only headers before it are
				// cleared; headers after it keep their flag.
				if( rect.Contains(e.X,e.Y) )
				{
					header.Pushed = true;
					this.Invalidate();
					return;
				}
				header.Pushed = false;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			for ( int x = 0; x < this.headerList.Count; x++)
			{
				Header header = (Header)this.headerList[x];
				// Only the first pushed header is released per mouse-up.
				if( header.Pushed)
				{
					header.Pushed = false;
					this.Invalidate();
					return;
				}
			}
		}

		/// <summary>
		/// Left empty so the background is not erased before OnPaint, which covers the whole area
		/// from the buffer.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		private void DrawBorder(Graphics gr)
		{
			
			System.Drawing.Rectangle rect = ClientRectangle;
			// DrawRectangle spans width + 1 pixels, so shrinking by one keeps the right and bottom
			// lines inside the control.
			rect.Height -= 1;
			rect.Width -= 1;
			gr.DrawRectangle(borderPen,rect);
		}
		private void PrepareArrowpoints(int xPos, bool arrowDown) 
		{ 
			if (arrowDown) 
			{
				//the upper part of the drop arrow
				m_arrowPoints[0].X = (int) xPos  - DropArrowSize.Width - 4; 
				// With height 22, arrow height 4 and a 9 pt font, this gives (19 / 2) + 4 - 2 =
				// 11. For xPos 100 the down arrow runs from (89, 11) to (96, 11), with its tip at
				// (92, 15).
				m_arrowPoints[0].Y = (Height - DropArrowSize.Height + 1) / 2 + (int) Font.Size / 2 - 2; 
				//first point of the downarrow i.e along the width
				m_arrowPoints[1].X = m_arrowPoints[0].X + DropArrowSize.Width; 
				m_arrowPoints[1].Y = m_arrowPoints[0].Y; 
				//the downward point i.e points downwards giving the shape of the arrow pointing down
				m_arrowPoints[2].X = m_arrowPoints[0].X + DropArrowSize.Width / 2; 
				m_arrowPoints[2].Y = m_arrowPoints[0].Y + DropArrowSize.Height; 
			} 
			else 
			{
				// Arrow Pointing UP
				m_arrowPoints[0].X = (int) xPos  - DropArrowSize.Width - 4; 
				m_arrowPoints[0].Y = (Height - DropArrowSize.Height + 1) / 2 + (int) Font.Size / 2 - 2; 

				m_arrowPoints[1].X = m_arrowPoints[0].X + DropArrowSize.Width + 2; 
				m_arrowPoints[1].Y = m_arrowPoints[0].Y; 

				m_arrowPoints[2].X = m_arrowPoints[0].X + DropArrowSize.Width / 2 + 1; 
				// The up arrow is one pixel wider and its tip points up: for the same input the
				// points are (89, 11), (98, 11) and tip (93, 6).
				m_arrowPoints[2].Y = m_arrowPoints[0].Y - DropArrowSize.Height - 1; 
			}
		}
	}
}
