/*
 * Paints one DataGrid text column with its own cell background: selected rows and other rows each
 * get either a two-colour gradient or the grid's back brush. The cell value is then formatted and
 * drawn vertically centred. Paint asks the owning grid whether the row is selected, DrawBackground
 * does the fill, and FormatText turns the bound value into text. Horizontal alignment is kept in a
 * lazily created StringFormat that Paint reuses for every cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using Microsoft.Drawing;

namespace UILibrary.DataGrid
{
	
	public class CustomSelectionColumn: DataGridTextBoxColumn
	{
		#region Private member Attributes
		private System.Windows.Forms.DataGrid gridControl;
		private StringFormat _stringFormat;
		private Color selectedTextColor;
		private Brush	 selectedTextBrush;
		private LinearGradient selectedGradient;
		private LinearGradient backgroundGradient;

		#endregion

		public CustomSelectionColumn(System.Windows.Forms.DataGrid gridControl)
		{
			this.gridControl = gridControl;
			selectedTextColor = Color.White;
			selectedTextBrush = new SolidBrush(selectedTextColor);
			this.selectedGradient = null;
			this.backgroundGradient = null;
		}

		public LinearGradient SelectedGradient
		{
			get { return this.selectedGradient;}
			set { this.selectedGradient = value;}
		}
		
		public LinearGradient BackgroundGradient
		{
			get { return this.backgroundGradient;}
			set { this.backgroundGradient = value;}
		}

		public Color SelectedTextColor
		{
			get{return this.selectedTextColor;}
			set{this.selectedTextColor = value;}

		}

		public StringFormat StringFormat
		{
			get
			{
				if (null == _stringFormat)
				{
					// The field is set before Alignment is assigned, so the getter re-entered
					// through Alignment returns it instead of recursing.
					_stringFormat = new StringFormat();
					this.Alignment = HorizontalAlignment.Left;
				}
				return _stringFormat;
			}
		}
		
		public virtual HorizontalAlignment Alignment
		{
			get
			{
				// Center maps to Center, Far to Right, and Near to Left.
				return StringFormat.Alignment == StringAlignment.Center ? HorizontalAlignment.Center : StringFormat.Alignment == StringAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			}
			set
			{
				if (Alignment != value)
				{
					StringFormat f = StringFormat;
					f.Alignment = value == HorizontalAlignment.Center ? StringAlignment.Center : value == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
					// Repaints the grid so every cell picks up the new alignment.
					gridControl.Invalidate();
				}
			}
		}
		protected override void Paint(Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			if( gridControl.IsSelected(rowNum) )
			{
				DrawBackground(g, bounds, rowNum, backBrush,true);
			}
			else
			{
				DrawBackground(g, bounds, rowNum, backBrush,false);
			}

			RectangleF textBounds;
			// Reads this column's bound property from the row object at rowNum in the data source
			// list.
			object cell = PropertyDescriptor.GetValue(source.List[rowNum]);
			string textValue = FormatText(cell);

			SizeF sz = g.MeasureString(textValue,gridControl.Font);
			// Centres the text vertically: a 20 px cell and a 13.5 px text height give (int)6.5 =
			// 6, which halves to 3.
			int verticalOffset = (int)( bounds.Height - sz.Height)/2;
			textBounds = new RectangleF(bounds.X,bounds.Y + verticalOffset, bounds.Width, bounds.Height);
			g.DrawString(textValue,gridControl.Font,foreBrush,textBounds,StringFormat);
		}//end of protected Paint
		
		private void DrawBackground(Graphics g, System.Drawing.Rectangle bounds, int rowNum, Brush backBrush,bool selected)
		{
			// The fill reaches 2 px past each side of the cell: bounds X 10 and width 50 become X
			// 8 and width 54.
			System.Drawing.Rectangle textBounds = new System.Drawing.Rectangle(bounds.Left-2, bounds.Top, bounds.Width+4, bounds.Height);
			if( selected )
			{
				if(this.selectedGradient != null)
				{
					// Only the first two gradient colours are used, and GradientMode is cast by
					// number, so its values must match FillDirection.
					Microsoft.Drawing.GradientFill.Fill(g,textBounds,selectedGradient.LinearColors[0],selectedGradient.LinearColors[1],(Microsoft.Drawing.FillDirection) this.selectedGradient.GradientMode);
				}
				else
				{
					g.FillRectangle(backBrush,textBounds);
				}
				
			}
			else
			{
				if(this.backgroundGradient != null)
				{
					Microsoft.Drawing.GradientFill.Fill(g,textBounds,backgroundGradient.LinearColors[0],backgroundGradient.LinearColors[1],(Microsoft.Drawing.FillDirection)this.backgroundGradient.GradientMode);
				}
				else
				{
					g.FillRectangle(backBrush,textBounds);
				}
				
			}
		}//end of method Drawbackground
		
		protected virtual string FormatText(object cellData)
		{
			// Null and DBNull show the column's NullText. Formattable values use the column's
			// Format and FormatInfo, convertible ones use only FormatInfo, and anything else uses
			// its own ToString.
			if ((null == cellData) || (cellData == DBNull.Value))
				return NullText;
			if (cellData is IFormattable)
				return ((IFormattable)cellData).ToString(base.Format, base.FormatInfo);
			if (cellData is IConvertible)
				return ((IConvertible)cellData).ToString(base.FormatInfo);
			return cellData.ToString();
		}
	}//end of class
}//end of namespace
