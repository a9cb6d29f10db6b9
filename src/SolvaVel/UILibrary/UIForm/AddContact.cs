using System;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel.PhoneData;



namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// 增加联系人
    /// </summary>
    public partial class AddContact : GuiBaseForm
    {
        public AddContact(ref ContactManager oContactManager)
        {
            // The number starts empty so Init sees a defined value before any overload fills it.
            this.mobilePhoneNumber = "";
            Init();
            this.changeMode = ChangeMode.ADD;
            this.contactManager = oContactManager;
        }

        /// <summary>
        /// The number is set after the chained constructor has run Init, so the text box holds it
        /// after set-up.
        /// </summary>
        public AddContact(ref ContactManager oContactManager, string MobilePhoneNumber)
            : this(ref oContactManager)
        {
            this.mobilePhoneNumber = MobilePhoneNumber;
            txtMobileTelephoneNumber.Text = this.mobilePhoneNumber;
        }

        public AddContact(ref ContactManager oContactManager, int index)
        {
            this.mobilePhoneNumber = "";
            Init();
            // The cast assumes the entry at the index is a WindowsMobileContact; any other type
            // throws InvalidCastException.
            this.cContact = (WindowsMobileContact)oContactManager[index];
            this.contactManager = oContactManager;
            this.changeMode = ChangeMode.EDIT;
        }


        private bool Save()
        {
            // The no-argument overload always saves the photo; the button uses bSavePhoto instead.
            return Save(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save(bSavePhoto);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void txtCompanyName_TextChanged(object sender, EventArgs e)
        {
        }

    }
}
