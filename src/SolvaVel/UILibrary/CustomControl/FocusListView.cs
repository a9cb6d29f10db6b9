/*
 * ListView whose ShowFocusCues always returns false, so focus rectangles are not drawn on its
 * items.
 */
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    public class FocusListView : ListView
    {
        public FocusListView()
            :base()
        {

        }
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
