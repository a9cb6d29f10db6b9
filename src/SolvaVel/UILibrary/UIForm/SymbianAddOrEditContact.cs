using System;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel.PhoneData;
using solvaVel;
using System.Collections;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class SymbianAddOrEditContact : GuiBaseForm
    {
        public SymbianAddOrEditContact(ref ContactManager oContactManager)
        {
            this.pPhoneNum = string.Empty;
            this.fileds = new NameValuePair();
            this.changeMode = ChangeMode.ADD;
            this.contactManager = oContactManager;
            this.cContact = new SymbianContact();
            Init();
        }

        /// <summary>
        /// Leaves the change mode at its default and fetches the manager itself rather than taking
        /// one from the caller.
        /// </summary>
        public SymbianAddOrEditContact(string phoneNum)
        {
            this.pPhoneNum = string.Empty;
            this.fileds = new NameValuePair();
            this.contactManager = ContactManager.GetContactManagerInstantiation();
            // The empty value set above is replaced by the given number.
            this.pPhoneNum = phoneNum;
            this.cContact = new SymbianContact();
            Init();
        }

        public SymbianAddOrEditContact(ref ContactManager oContactManager, int index)
        {
            this.pPhoneNum = string.Empty;
            this.fileds = new NameValuePair();
            this.changeMode = ChangeMode.EDIT;
            //init symbianContact
            this.cContact = (SymbianContact)oContactManager[index];
            this.contactManager = oContactManager;
            // Init runs last, after contact and manager are set.
            Init();
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public partial class NameValuePair 
        {
            public NameValuePair()
            {
                this.internalValueArray = new ArrayList();
            }
            public NameValuePair(string label, string value)
            {
                this.internalValueArray = new ArrayList();
                this.AddItem(label, value);
            }

            public void Clear()
            {
                this.internalValueArray.Clear();
            }

            /// <summary>
            /// Returns the inner list itself, so the caller's changes alter this pair.
            /// </summary>
            public ArrayList GetArray()
            {
                return this.internalValueArray;
            }
        }
    }
}
