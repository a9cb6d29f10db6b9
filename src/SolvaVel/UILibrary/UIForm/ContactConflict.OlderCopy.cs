/*
 * Declares the choices a user can make for a conflicting contact and the directions a contact
 * transfer can take, along with the conflict dialog's data. The constructors store the list of
 * conflicting contacts and the contact being added, and optionally the transfer direction. The
 * solution choices are exposed as plain get/set properties. Cancel closes the dialog with
 * DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel.PhoneData;
using solvaVel;

namespace SolvaVel.UILibrary.UIForm
{
    public enum UserConflictSolution
    {
        /// <summary>
        /// The values are explicit, so the numbers stay fixed if members are reordered.
        /// </summary>
        Skip = 0,
        Copy = 1,
        Overwrite = 2,
        KeepBoth = 3,
    }

    //数据流向
    public enum DataFlowDirection
    {
        /// <summary>
        /// Numbering starts at 1, so the enum's default value of 0 names no member.
        /// </summary>
        FROMDEVICETODBFILE = 1,
        FROMDBFILETODEVICE = 2,
        FROMOUTLOOKTONDSUITEDBFILE = 3,
    }
    public partial class ContactConflict : GuiBaseForm
    {
        public Contact SourceContact
        {
            set { sourceContact = value; }
            get { return sourceContact; }
        }

        public Contact DestinationContact
        {
            set { destinationContact = value; }
            get { return destinationContact; }
        }

        public UserConflictSolution OnceUserSolution
        {
            set { onceUserSolution = value; }
            get { return onceUserSolution; }
        }

        public UserConflictSolution AlwaysUserSolution
        {
            set { alwaysUserSolution = value; }
            get { return alwaysUserSolution; }
        }

        /// <summary>
        /// The list reference itself is stored, so later changes the caller makes to that list are
        /// visible here.
        /// </summary>
        public ContactConflict(List<Contact> ConflictContactList, Contact pContact)
        {
            InitializeComponent();
            AddToControl(btnCancel);
            AddToControl(btnOk);
            conflistContactList = ConflictContactList;
            addContact = pContact;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the controls exist before the direction
        /// is set.
        /// </summary>
        public ContactConflict(List<Contact> ConflictContactList, Contact pContact, DataFlowDirection flowDirection)
            : this(ConflictContactList, pContact)
        {
            this.direction = flowDirection;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
