/*
 * Extends DateTimePicker so its value can be null. While the value is null, the base control stays
 * in Custom format and shows NullDescriptionText, or a single space when that text is empty, and
 * Value returns null. Setting a date or closing the drop-down restores the chosen Format and marks
 * the value as set. Pressing Delete clears it again.
 */
using System;
using System.Windows.Forms;


namespace SolvaVel.UILibrary.CustomControl
{
	/// <summary>
	/// 小箭头带随时间可为空的控件 
	/// </summary>
	public class NullDatePicker : DateTimePicker
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private struct NMHDR
		{
			public IntPtr HwndFrom;
			public Int32 IdFrom;
			public Int32 Code;
		}
		[System.ComponentModel.Description("当日期值为空时显示在控件的文本")]
		public string NullDescriptionText { get { return nullDescriptionText; } set { nullDescriptionText = value; this.CustomFormat = value; } }
		private const int WM_NOTIFY = 0x004E;
		private const int DTN_CLOSEUP = -746;
		private DateTime? nullableValue = null;
		private string nullDescriptionText;

        /// <summary>
        /// Hides the base Format. It stores the wanted format but applies it only while a value is
        /// present, so the null placeholder is not overwritten.
        /// </summary>
        public new DateTimePickerFormat Format { get { return format; } set { format = value; if (nullableValue.HasValue) { base.Format = value; } } }
		private DateTimePickerFormat format = DateTimePickerFormat.Short;//初始值短时间类型
		/// <summary>
		/// 创建一个新的NullableDateTimePicker实例
		/// </summary>
		public NullDatePicker()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Starts with no value, so Value reads null until a date is set or picked.
			base.Format = DateTimePickerFormat.Custom;
		}


		

		protected override void OnKeyUp(KeyEventArgs e)
		{
			//如果输入为NULL,则让值为空
			if (e.KeyCode == Keys.Delete)
			{
				SetValueToNullState();
			}
			base.OnKeyUp(e);
		}

		private void SetValueToNullState()
		{
			nullableValue = null;
			base.Format = DateTimePickerFormat.Custom;
			// A single space is used when no text is given, so the control looks blank.
			this.CustomFormat = string.IsNullOrEmpty(nullDescriptionText) ? " " : nullDescriptionText;
		}

		public new DateTime? Value
		{
			get
			{
				// base.Value always holds some date; the nullable field only records whether that
				// date counts.
				return nullableValue.HasValue ? new DateTime?(base.Value) : null;
			}
			set
			{
				if (!value.HasValue)
				{
					SetValueToNullState();
					return;
				}
				else
				{
					base.Value = value.Value;
					nullableValue = new DateTime?(value.Value);
					base.Format = this.format;
					base.OnValueChanged(new EventArgs());
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_NOTIFY)
			{
				NMHDR nm = (NMHDR)m.GetLParam(typeof(NMHDR));
				// Closing the drop-down counts as choosing a date. The current base date is marked
				// as set and the stored format is restored.
				if (nm.Code == DTN_CLOSEUP || nm.Code == DTN_CLOSEUP + 24)
				{
					nullableValue = new DateTime?(base.Value);
					base.Format = this.format;
					this.OnValueChanged(new EventArgs());

				}
			}
			else if (m.Msg == 0x0101)
			{
				// Messages with code 0x0101 also mark the current base date as set, without
				// changing the format.
				nullableValue = new DateTime?(base.Value);
			}

			base.WndProc(ref m);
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
