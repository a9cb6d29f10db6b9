// Stand-in for the phone library WindowsMobile: the phone's contacts and SIM entries, kept in the
// phone's folder. Each contact is .phone/contacts/<OID>.txt (FIELD=value lines, FIELD being the
// PIMPR_CONTACT name without PIMPR_, \n and \\ escaped) with its photo in <OID>.jpg; the SIM is
// .phone/sim.txt (slot<TAB>name<TAB>number lines), with device.txt's SimSlots slots (default 250).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindowsComputer;

namespace WindowsMobile
{
    /// <summary>One slot of the SIM card; a free slot has neither name nor number.</summary>
    public class ContactSIMItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }

        public ContactItem ToContactItem()
        {
            return new ContactItem { OID = ID, FileAs = Name, MobileTelephoneNumber = Address };
        }
    }

    /// <summary>Adds, changes and removes the phone's contacts.</summary>
    public static class Contact
    {
        public static void Add(ContactItem item)
        {
            ContactCache.Instance.Store(item, true);
        }

        public static void Add(List<ContactItem> items)
        {
            foreach (ContactItem item in items)
                Add(item);
        }

        public static void Edit(ContactItem item)
        {
            ContactCache.Instance.Store(item, false);
        }

        public static void Delete(int oid)
        {
            ContactCache.Instance.Remove(oid);
        }

        public static void Delete(IntCollection oids)
        {
            foreach (int oid in oids)
                Delete(oid);
        }
    }

    public static class SMS
    {
        /// <summary>Sends the text to each contact: a line number<TAB>text in .phone/outbox.txt.</summary>
        public static void SendMessage(List<SMSContact> contacts, string text)
        {
            var lines = new List<string>();
            foreach (SMSContact contact in contacts)
                lines.Add(contact.Number + "\t" + (text ?? string.Empty).Replace("\r", " ").Replace("\n", " "));
            File.AppendAllLines(Device.DataFile("outbox.txt"), lines);
        }

        /// <summary>A number in one form for comparing: no spaces, dashes or brackets, no +86 or 0086 in front; anything else as given.</summary>
        public static string GeneralNumber(string number)
        {
            var kept = new StringBuilder();
            foreach (char c in number ?? string.Empty)
                if (" -()".IndexOf(c) < 0)
                    kept.Append(c);
            string general = kept.ToString();
            foreach (string prefix in new[] { "+86", "0086" })
                if (general.StartsWith(prefix))
                    return general.Substring(prefix.Length);
            return general;
        }
    }

    /// <summary>The files behind the phone's contacts and SIM.</summary>
    internal static class ContactFiles
    {
        private static string Folder
        {
            get
            {
                string folder = Device.DataFile("contacts");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static SortedList<int, ContactItem> ReadAll()
        {
            return ReadAll(Folder);
        }

        public static void Write(ContactItem item)
        {
            Write(item, Folder);
        }

        /// <summary>The contacts of a folder of contact files.</summary>
        public static SortedList<int, ContactItem> ReadAll(string folder)
        {
            var contacts = new SortedList<int, ContactItem>();
            foreach (string file in Directory.GetFiles(folder, "*.txt"))
            {
                int oid;
                if (!int.TryParse(Path.GetFileNameWithoutExtension(file), out oid))
                    continue;
                var item = new ContactItem { OID = oid };
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int eq = line.IndexOf('=');
                    PIMPR_CONTACT field;
                    if (eq > 0 && Enum.TryParse("PIMPR_" + line.Substring(0, eq), out field))
                        item.AddItem(field, Unescape(line.Substring(eq + 1)));
                }
                string photo = Path.ChangeExtension(file, ".jpg");
                if (File.Exists(photo))
                    item.Picture = File.ReadAllBytes(photo);
                contacts[oid] = item;
            }
            return contacts;
        }

        public static void Write(ContactItem item, string folder)
        {
            var lines = new List<string>();
            foreach (PIMPR_CONTACT field in Enum.GetValues(typeof(PIMPR_CONTACT)))
                if (item.InternalHashTable.Contains(field))
                    lines.Add(field.ToString().Substring(6) + "=" + Escape(item.GetItem(field)));
            string file = Path.Combine(folder, item.OID + ".txt");
            File.WriteAllLines(file, lines.ToArray());
            string photo = Path.ChangeExtension(file, ".jpg");
            if (item.Picture != null)
                File.WriteAllBytes(photo, item.Picture);
            else if (File.Exists(photo))
                File.Delete(photo);
        }

        public static void Remove(int oid)
        {
            foreach (string ext in new[] { ".txt", ".jpg" })
            {
                string file = Path.Combine(Folder, oid + ext);
                if (File.Exists(file))
                    File.Delete(file);
            }
        }

        /// <summary>Every SIM slot, 1 to SimSlots, free ones included.</summary>
        public static SortedList<int, ContactSIMItem> ReadSim()
        {
            int slots;
            if (!int.TryParse(Device.GetInfo("SimSlots"), out slots))
                slots = 250;
            var sim = new SortedList<int, ContactSIMItem>();
            for (int id = 1; id <= slots; id++)
                sim[id] = new ContactSIMItem { ID = id, Name = string.Empty, Address = string.Empty };
            string file = Device.DataFile("sim.txt");
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string[] parts = line.Split('\t');
                    int id;
                    if (parts.Length == 3 && int.TryParse(parts[0], out id) && sim.ContainsKey(id))
                    {
                        sim[id].Name = parts[1];
                        sim[id].Address = parts[2];
                    }
                }
            return sim;
        }

        public static void WriteSim(SortedList<int, ContactSIMItem> sim)
        {
            var lines = new List<string>();
            foreach (ContactSIMItem slot in sim.Values)
                if (!string.IsNullOrEmpty(slot.Name) || !string.IsNullOrEmpty(slot.Address))
                    lines.Add(slot.ID + "\t" + slot.Name + "\t" + slot.Address);
            File.WriteAllLines(Device.DataFile("sim.txt"), lines.ToArray());
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            var text = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    i++;
                    text.Append(value[i] == 'n' ? "\r\n" : value[i].ToString());
                }
                else
                    text.Append(value[i]);
            }
            return text.ToString();
        }
    }
}
