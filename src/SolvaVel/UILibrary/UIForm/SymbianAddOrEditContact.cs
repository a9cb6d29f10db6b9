/*
 * A dialog that adds or edits a Symbian contact through a grid of label/value rows, one for each
 * entry in Fields. The constructors set the contact, the ContactManager and the mode, and
 * optionally a phone number for the mobile slot; Init then fills the grid from the contact. Saving
 * copies each grid row back into the contact field with the same index and saves the contact
 * through the manager. NameValuePair keeps the same label/value pairs as DictionaryEntry items in
 * an ArrayList.
 */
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
            // An empty pPhoneNum means Init keeps the contact's own mobile number.
            this.pPhoneNum = string.Empty;
            this.fileds = new NameValuePair();
            this.changeMode = ChangeMode.ADD;
            this.contactManager = oContactManager;
            this.cContact = new SymbianContact();
            Init();
        }

        public SymbianAddOrEditContact(string phoneNum)
        {
            this.pPhoneNum = string.Empty;
            this.fileds = new NameValuePair();
            // This constructor takes the manager from GetContactManagerInstantiation instead of
            // from the caller, and pairs it with a new empty contact.
            this.contactManager = ContactManager.GetContactManagerInstantiation();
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
            // Init reads cContact, so the contact must be set before Init runs.
            Init();
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>The contact's fields as the dialog edits them: label key and field.</summary>
        private static readonly string[] FieldLabels = { "Contact.Columns.FileAs", "Contact.Columns.MobileTelephoneNumber", "Contact.Columns.HomeTelephoneNumber", "Contact.Columns.BusinessTelephoneNumber", "Contact.Columns.Email1" };
        /// <summary>
        /// Fields must match FieldLabels in length and order. Row i of the grid is saved into
        /// Fields[i], so reordering only one of the two arrays saves values into the wrong fields.
        /// </summary>
        private static readonly WindowsMobile.PIMPR_CONTACT[] Fields = { WindowsMobile.PIMPR_CONTACT.PIMPR_FILEAS, WindowsMobile.PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER, WindowsMobile.PIMPR_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER, WindowsMobile.PIMPR_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER, WindowsMobile.PIMPR_CONTACT.PIMPR_EMAIL1_ADDRESS };

        /// <summary>Lists the contact's fields as label and value pairs, the number given first taking the mobile slot.</summary>
        private void Init()
        {
            InitializeComponent();
            this.Text = MyResource.GetString("Contact.Text");
            this.btnSave.LabelText = MyResource.GetString("Common.Button.Save");
            this.btnExit.LabelText = MyResource.GetString("Common.Button.Cancel");
            for (int i = 0; i < Fields.Length; i++)
            {
                string value = this.cContact.Item.GetItem(Fields[i]);
                // A given number replaces only the mobile value. For example, with pPhoneNum "123"
                // the mobile row shows "123" whatever the contact held.
                if (Fields[i] == WindowsMobile.PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER && this.pPhoneNum.Length > 0)
                    value = this.pPhoneNum;
                // fileds receives the same pairs as the grid, but saving reads the grid.
                this.fileds.AddItem(MyResource.GetString(FieldLabels[i]), value);
                this.gridFields.Rows.Add(MyResource.GetString(FieldLabels[i]), value);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Fields.Length; i++)
                this.cContact.Item.AddItem(Fields[i], Convert.ToString(this.gridFields.Rows[i].Cells[1].Value).Trim());
            this.contactManager.Save(this.cContact);
            this.Close();
        }

        public partial class NameValuePair 
        {
            public NameValuePair()
            {
                // Both constructors create the list, so AddItem never finds it null.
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

            public ArrayList GetArray()
            {
                // Returns the live list, so a caller's changes go straight into this pair set.
                return this.internalValueArray;
            }

            private ArrayList internalValueArray;

            public void AddItem(string label, string value)
            {
                // Pairs are kept in insertion order, and a repeated label is added again rather
                // than replaced.
                this.internalValueArray.Add(new DictionaryEntry(label, value));
            }
        }
    }
}
