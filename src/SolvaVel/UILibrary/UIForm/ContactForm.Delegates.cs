/*
 * Declares four private delegate types for the contact form: three follow the
 * sender-plus-arguments event pattern for category, contact and SIM-contact changes, and one takes
 * nothing.
 */
using System;
using selmevio.ndWin32;
using WindowsComputer;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class ContactForm : GuiBaseForm
    {
        #region Private Delegate Member
        private delegate void CategorieChangeEventDelegate(object sender, CategorieEventArgs e);
        /// <summary>
        /// Unlike its neighbours, this signature has no parameters and returns nothing.
        /// </summary>
        private delegate void ConnectDelegate();
        private delegate void ItemChangeEventDelegate(object sender, ContactEventArgs e);
        private delegate void SimItemChangeEventDelegate(object sender, ContactSIMEventArgs e);
        #endregion
    }
}
