/*
 * A LayoutEngine subclass that AutoArrangePanel returns as its layout engine.
 */
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace SolvaVel.UILibrary.CustomControl
{
	public class PanelFlowLayout:LayoutEngine
	{
		public PanelFlowLayout()
		{
		}
	}
}
