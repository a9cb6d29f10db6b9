/*
 * Swaps in its own layout engine, keeps row, column and spacing settings, and re-runs layout when
 * a spacing value changes. Rows and Columns can only be read, so they stay at 4 and 1.
 */
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace SolvaVel.UILibrary.CustomControl
{
	/// <summary>
	/// Summary description for AutoArrangePanel.
	/// </summary>
	public class AutoArrangePanel:Panel
	{
		/// <summary>
		/// Created once per panel. The LayoutEngine override returns this same instance on every
		/// request.
		/// </summary>
		PanelFlowLayout layoutEngine = new PanelFlowLayout();
		
		private int iRows=4;
		private int iColumns=1;
		private int iControlVerticalSpace=0;
		private int iControlHorizontal=2;

		
		public int Rows
		{
			get
			{
				return iRows;
			}
		}

		public int Columns
		{
			get
			{
				return iColumns;
			}
		}

		public int ControlVerticalSpace
		{
			get
			{
				return iControlVerticalSpace;
			}
			set
			{
				iControlVerticalSpace=value;
				// Requests a new layout pass so the new spacing applies at once.
				this.PerformLayout();
			}
		}

		public int ControlHorizontalSpace
		{
			get
			{
				return iControlHorizontal;
			}
			set
			{
				iControlHorizontal=value;
				this.PerformLayout();
			}
		}


		public AutoArrangePanel()
		{
		}

		/// <summary>
		/// WinForms asks this property for the engine that arranges child controls.
		/// </summary>
		public override LayoutEngine LayoutEngine 
		{ 
			get{return layoutEngine;} 
		}

	}
}
