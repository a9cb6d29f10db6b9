// Stand-in for the older contact API of the program's phone watcher (solvaVel.PhoneData): the same
// phone contacts as WindowsMobile.Contact keeps (see WindowsMobile/Contact.cs), seen as Contact
// objects by their place in the list.
using System;
using System.Collections.Generic;
using WindowsComputer;
using WindowsMobile;

namespace solvaVel.PhoneData
{
    public enum ChangeMode { ADD, EDIT }

    /// <summary>A phone contact: its fields are those of the contact item it wraps.</summary>
    public class Contact
    {
        public Contact() : this(new ContactItem()) { }

        public Contact(ContactItem item)
        {
            Item = item;
        }

        public ContactItem Item { get; private set; }
    }

    public class WindowsMobileContact : Contact
    {
        public WindowsMobileContact() { }
        public WindowsMobileContact(ContactItem item) : base(item) { }
    }

    /// <summary>A contact of a Symbian phone: its fields come as label and value pairs.</summary>
    public class SymbianContact : Contact
    {
        public SymbianContact() { }
        public SymbianContact(ContactItem item) : base(item) { }
    }

    public class ContactManager
    {
        public delegate void DataChangedDelegate(object sender, EventArgs e);
        public event DataChangedDelegate ContactDataChanged;

        private static readonly ContactManager instance = new ContactManager();

        public static ContactManager GetContactManagerInstantiation()
        {
            return instance;
        }

        /// <summary>The contact at that place of the phone's list; a Symbian one on a phone whose device.txt says Platform=Symbian.</summary>
        public Contact this[int index]
        {
            get
            {
                ContactItem item = new List<ContactItem>(ContactCache.Instance.Contacts.Values)[index];
                return Device.GetInfo("Platform") == "Symbian" ? (Contact)new SymbianContact(item) : new WindowsMobileContact(item);
            }
        }

        /// <summary>Puts the contact on the phone: a new one is added, one already there changed.</summary>
        public void Save(Contact contact)
        {
            if (contact.Item.OID == 0)
                WindowsMobile.Contact.Add(contact.Item);
            else
                WindowsMobile.Contact.Edit(contact.Item);
            if (ContactDataChanged != null)
                ContactDataChanged(this, EventArgs.Empty);
        }
    }
}
