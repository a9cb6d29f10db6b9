// Stand-in for Outlook's contacts as the program reaches them (selmevio.ndiPhone.OutlookContact):
// a plain contact store on this computer, the folder the setting SOLVAVEL_OUTLOOK names (default:
// Outlook in the program's data folder), one file per contact in the phone's contact file format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using WindowsMobile;

namespace selmevio.ndiPhone
{
    public class OutlookContact : IDisposable
    {
        private string folder;
        private SortedList<int, ContactItem> contacts;

        /// <summary>The stand-in Outlook is always there.</summary>
        public static bool OutlookIsAvailable()
        {
            return true;
        }

        public bool CreateOutlookObject()
        {
            folder = Environment.GetEnvironmentVariable("SOLVAVEL_OUTLOOK");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(PriviZo.SDK.Utility.Folder.DataFolder, "Outlook");
            Directory.CreateDirectory(folder);
            contacts = ContactFiles.ReadAll(folder);
            return true;
        }

        public List<ContactItem> GetOutlookContacts()
        {
            return new List<ContactItem>(contacts.Values);
        }

        /// <summary>The Outlook contacts of that name.</summary>
        public List<ContactItem> Find(string fileAs)
        {
            return new List<ContactItem>(contacts.Values).FindAll(c => string.Equals(c.FileAs.Trim(), (fileAs ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds a copy of the contact to Outlook.</summary>
        public void CreateContact(ContactItem contact)
        {
            var copy = new ContactItem { Picture = contact.Picture, InternalHashTable = (Hashtable)contact.InternalHashTable.Clone() };
            copy.OID = contacts.Count == 0 ? 1 : contacts.Keys[contacts.Count - 1] + 1;
            UpdateContact(copy);
        }

        /// <summary>Writes an Outlook contact back: over the Outlook contact it was matched to (its Tag) when it has one, else by its OID.</summary>
        public void UpdateContact(ContactItem contact)
        {
            var matched = contact.Tag as ContactItem;
            if (matched != null)
                contact = new ContactItem { Picture = contact.Picture, InternalHashTable = (Hashtable)contact.InternalHashTable.Clone(), OID = matched.OID };
            ContactFiles.Write(contact, folder);
            contacts[contact.OID] = contact;
        }

        public void Dispose()
        {
        }
    }
}
