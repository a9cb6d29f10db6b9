/*
 * A WinForms user control that draws a dimension marker showing its own size in pixels. In
 * horizontal mode it draws ticks at the left and right edges and a centre line broken by a gap
 * that holds the width as text. In vertical mode it draws the same figure on its side and shows
 * the height. Resizing invalidates the control, so every repaint rebuilds the label and the gap
 * position from the current size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.Wallpaper
{
	public class Scale : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Colour shared by the ticks, the line segments and the label.
		/// </summary>
		Color color = Color.Black;

		Orienta orientation;
		public enum Orienta
		{
			Horizontal,Vertical
		}
		public Scale()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Redraws the whole control on resize so the label and the centred gap follow the new
			// size.
			this.Resize += new EventHandler(Scale_Resize);

		}
		private void Scale_Resize(Object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Scale
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Scale";
			this.Size = new System.Drawing.Size(523, 11);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScaleWidth_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		public Orienta ndOrientation
		{
			get{ return orientation;}
			set{orientation = value;}
		}

		/// <summary>
		/// Picks the dimension for the current orientation; at the designer default size of 523 by
		/// 11, horizontal mode shows "523".
		/// </summary>
		public string LabelText
		{
			get
			{
				if (ndOrientation ==  Orienta.Horizontal)
					return  Convert.ToString(Width);
				else
					return Convert.ToString(Height);
			}
		}

		public Color TextColor
		{
			get { return color;}
			set { color = value;}
		}

		private void ScaleWidth_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Color pen = TextColor;
			int midY;
			int gapLen;
			StringFormat format;

			if (orientation == Orienta.Horizontal)
			{
				midY = Height / 2 ;
				// A 50-pixel gap is centred on the control; for a width of 523 the first segment
				// ends at (523-50)/2 = 236 and the second starts at 286.
				gapLen = 50;
				e.Graphics.DrawLine(new Pen(pen),new Point(0,0), new Point(0,Height));//first tick
				e.Graphics.DrawLine(new Pen(pen),new Point(0,midY), new Point((Width - gapLen) /2 ,midY));//first segment
				format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(LabelText,new Font("System", 9f), new SolidBrush(pen),new RectangleF(0f,0f,Width,Height), format);//labelText
				e.Graphics.DrawLine(new Pen(pen),new Point((Width - gapLen) /2 + gapLen ,midY), new Point(Width,midY));//second segment
				// Width - 1 puts the tick on the last visible pixel column.
				e.Graphics.DrawLine(new Pen(pen),new Point(Width -1,0), new Point(Width - 1,Height));//second tick
			}
			else
			{
				int midX = Width / 2 ;
				gapLen = 50;

				e.Graphics.DrawLine(new Pen(pen),new Point(0,0), new Point(Width,0));//first tick
				e.Graphics.DrawLine(new Pen(pen),new Point(midX ,0), new Point(midX , (Height - gapLen) /2));//first segment
				format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Far;
				format.FormatFlags = StringFormatFlags.DirectionVertical;
				// Rotating 180 degrees about the centre turns the vertical text so it reads from
				// bottom to top.
				e.Graphics.TranslateTransform(Convert.ToSingle(Width /2),Convert.ToSingle(Height/2));
				e.Graphics.RotateTransform(180);
				e.Graphics.TranslateTransform(Convert.ToSingle(-Width /2),Convert.ToSingle(-Height/2));
                e.Graphics.DrawString(LabelText, new Font("System", 9f), new SolidBrush(pen), new RectangleF(0f, 0,Width, Height), format);//labelText
				// Resets the transform so the remaining lines are drawn in unrotated coordinates.
				e.Graphics.ResetTransform();
				e.Graphics.DrawLine(new Pen(pen),new Point(midX ,(Height - gapLen) /2 + gapLen), new Point(midX,Height));//second segment
				e.Graphics.DrawLine(new Pen(pen),new Point(0,Height -1), new Point(Width,Height - 1));//second tick
			}

		}

	}
}
