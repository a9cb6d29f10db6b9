// Stand-in for the program's PC-side library WindowsComputer: its copies of the phone's contacts
// and SIM, read from the phone folder, written back through it, with change events.
using System;
using System.Collections.Generic;
using WindowsMobile;

namespace WindowsComputer
{
    public enum ContactChangeMode { Add, Edit, Delete }

    public enum ContactSIMChangeMode { Add, Delete }

    public class ContactEventArgs : EventArgs
    {
        public ContactChangeMode ChangeMode { get; set; }
        public int OID { get; set; }
        public ContactItem ContactInfo { get; set; }
    }

    public class ContactSIMEventArgs : EventArgs
    {
        public ContactSIMChangeMode ChangeMode { get; set; }
        public int OID { get; set; }
        public ContactSIMItem ContactInfo { get; set; }
    }

    public class CategorieEventArgs : EventArgs
    {
        public IEnumerable<string> CreateArray { get; set; }
        public IEnumerable<string> DeleteArray { get; set; }
    }

    /// <summary>The phone's contacts by OID, read again whenever the phone folder changes.</summary>
    public class ContactCache
    {
        public delegate void ContactHandler(object sender, ContactEventArgs e);
        public delegate void CategorieHandler(object sender, CategorieEventArgs e);
        public event ContactHandler ItemChangeEvent;
        public event CategorieHandler CategorieChangeEvent;

        private static readonly ContactCache instance = new ContactCache();
        private SortedList<int, ContactItem> contacts;
        private string folder;

        public static ContactCache Instance { get { return instance; } }

        public SortedList<int, ContactItem> Contacts
        {
            get
            {
                if (contacts == null || folder != Device.Folder)
                {
                    folder = Device.Folder;
                    contacts = ContactFiles.ReadAll();
                }
                return contacts;
            }
        }

        /// <summary>Every category of the contacts, in order.</summary>
        public IEnumerable<string> Categories
        {
            get { return CategoriesOf(Contacts.Values); }
        }

        private static SortedSet<string> CategoriesOf(IEnumerable<ContactItem> items)
        {
            var categories = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (ContactItem item in items)
                categories.UnionWith(item.CategoriesList);
            return categories;
        }

        /// <summary>The contacts with an e-mail address.</summary>
        public List<ContactItem> eMails
        {
            get
            {
                return new List<ContactItem>(Array.FindAll(new List<ContactItem>(Contacts.Values).ToArray(),
                    c => c.Email1Address.Length + c.Email2Address.Length + c.Email3Address.Length > 0));
            }
        }

        /// <summary>The contact one of whose numbers is this number, or null.</summary>
        public ContactItem GetItemByAddress(string number)
        {
            string wanted = SMS.GeneralNumber(number);
            if (wanted.Length == 0)
                return null;
            foreach (ContactItem item in Contacts.Values)
                foreach (PIMTP_CONTACT field in Enum.GetValues(typeof(PIMTP_CONTACT)))
                    if (SMS.GeneralNumber(item.GetItem(field)) == wanted)
                        return item;
            return null;
        }

        /// <summary>The contacts with the same name.</summary>
        public List<ContactItem> FindConflictContact(ContactItem item)
        {
            return new List<ContactItem>(Array.FindAll(new List<ContactItem>(Contacts.Values).ToArray(),
                c => string.Equals(c.FileAs.Trim(), item.FileAs.Trim(), StringComparison.OrdinalIgnoreCase)));
        }

        internal void Store(ContactItem item, bool isNew)
        {
            // The categories as the phone holds them: the caller may have changed the cached contact already.
            var before = new List<string>(CategoriesOf(ContactFiles.ReadAll().Values));
            if (isNew)
                item.OID = Contacts.Count == 0 ? 1 : Contacts.Keys[Contacts.Count - 1] + 1;
            ContactFiles.Write(item);
            Contacts[item.OID] = item;
            Changed(isNew ? ContactChangeMode.Add : ContactChangeMode.Edit, item, before);
        }

        internal void Remove(int oid)
        {
            ContactItem item;
            if (!Contacts.TryGetValue(oid, out item))
                return;
            var before = new List<string>(Categories);
            ContactFiles.Remove(oid);
            Contacts.Remove(oid);
            Changed(ContactChangeMode.Delete, item, before);
        }

        private void Changed(ContactChangeMode mode, ContactItem item, List<string> categoriesBefore)
        {
            if (ItemChangeEvent != null)
                ItemChangeEvent(this, new ContactEventArgs { ChangeMode = mode, OID = item.OID, ContactInfo = item });
            var after = new List<string>(Categories);
            var created = after.FindAll(c => !categoriesBefore.Contains(c));
            var deleted = categoriesBefore.FindAll(c => !after.Contains(c));
            if ((created.Count > 0 || deleted.Count > 0) && CategorieChangeEvent != null)
                CategorieChangeEvent(this, new CategorieEventArgs { CreateArray = created, DeleteArray = deleted });
        }
    }

    /// <summary>The SIM card's slots by slot number, free ones included.</summary>
    public class ContactSIMCache
    {
        public delegate void ContactSIMHandler(object sender, ContactSIMEventArgs e);
        public event ContactSIMHandler ItemChangeEvent;

        private static readonly ContactSIMCache instance = new ContactSIMCache();
        private SortedList<int, ContactSIMItem> slots;
        private string folder;

        public static ContactSIMCache Instance { get { return instance; } }

        public SortedList<int, ContactSIMItem> Contacts
        {
            get
            {
                if (slots == null || folder != Device.Folder)
                    Refresh();
                return slots;
            }
        }

        /// <summary>Reads the SIM again.</summary>
        public void Refresh()
        {
            folder = Device.Folder;
            slots = ContactFiles.ReadSim();
        }

        /// <summary>Writes a slot (its ID) with the entry's name and number.</summary>
        public void Edit(ContactSIMItem item)
        {
            ContactSIMItem slot;
            if (!Contacts.TryGetValue(item.ID, out slot))
                return;
            slot.Name = item.Name;
            slot.Address = item.Address;
            ContactFiles.WriteSim(slots);
            Raise(ContactSIMChangeMode.Add, slot);
        }

        public void Edit(List<ContactSIMItem> items)
        {
            foreach (ContactSIMItem item in items)
                Edit(item);
        }

        /// <summary>Puts each contact, its name and first number, into the next free slot while one is left.</summary>
        public void Add(List<ContactItem> items)
        {
            foreach (ContactItem item in items)
            {
                ContactSIMItem free = null;
                foreach (ContactSIMItem slot in Contacts.Values)
                    if (string.IsNullOrEmpty(slot.Name) && string.IsNullOrEmpty(slot.Address))
                    {
                        free = slot;
                        break;
                    }
                if (free == null)
                    return;
                string number = string.Empty;
                foreach (PIMTP_CONTACT field in Enum.GetValues(typeof(PIMTP_CONTACT)))
                    if (number.Length == 0)
                        number = item.GetItem(field);
                Edit(new ContactSIMItem { ID = free.ID, Name = item.FileAs, Address = number });
            }
        }

        /// <summary>Empties the slots.</summary>
        public void Delete(IntCollection ids)
        {
            foreach (int id in ids)
            {
                ContactSIMItem slot;
                if (!Contacts.TryGetValue(id, out slot))
                    continue;
                slot.Name = slot.Address = string.Empty;
                ContactFiles.WriteSim(slots);
                Raise(ContactSIMChangeMode.Delete, slot);
            }
        }

        /// <summary>The SIM entries with the same name, as contacts.</summary>
        public List<ContactItem> FindConflictContact(ContactItem item)
        {
            var found = new List<ContactItem>();
            foreach (ContactSIMItem slot in Contacts.Values)
                if (!string.IsNullOrEmpty(slot.Name) && string.Equals(slot.Name.Trim(), item.FileAs.Trim(), StringComparison.OrdinalIgnoreCase))
                    found.Add(slot.ToContactItem());
            return found;
        }

        private void Raise(ContactSIMChangeMode mode, ContactSIMItem slot)
        {
            if (ItemChangeEvent != null)
                ItemChangeEvent(this, new ContactSIMEventArgs { ChangeMode = mode, OID = slot.ID, ContactInfo = slot });
        }
    }
}
