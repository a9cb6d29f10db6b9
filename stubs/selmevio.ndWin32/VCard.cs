// Stand-in for the program's vCard library (selmevio.ndWin32 vCardTool, vCard21Tool and their
// types): a small reader and writer of .vcf files. vCardTool writes vCard 3.0 and reads 2.1 and 3.0;
// vCard21Tool reads a 2.1 file (quoted-printable and charsets included) straight into a contact.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using WindowsMobile;

namespace selmevio.ndWin32
{
    [Flags]
    public enum PhoneNumberType_enum
    {
        Other = 0, Home = 1, Work = 2, Office = Work, Cell = 4, MobileCellPhone = Cell, Fax = 8, HomeFax = Home | Fax, CarPhone = 16
    }

    [Flags]
    public enum DeliveryAddressType_enum
    {
        Home = 1, Work = 2, Office = Work, Postal = 4, Domestic = 8, PostalAndDomestic = Postal | Domestic, Other = 16
    }

    public enum EmailAddressType_enum { Work, Home }

    [Flags]
    public enum EMailType_enum { Internet = 1, X400 = 2 }

    public class Name
    {
        public Name(string lastName, string firstName, string middleName, string prefix, string suffix)
        {
            LastName = lastName;
            FirstName = firstName;
            MiddleName = middleName;
            Prefix = prefix;
            Suffix = suffix;
        }

        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
    }

    public class PhoneNumber
    {
        public string Number { get; set; }
        public PhoneNumberType_enum NumberType { get; set; }
    }

    public class PhoneNumberCollection : List<PhoneNumber>
    {
        public void Add(PhoneNumberType_enum type, string number)
        {
            Add(new PhoneNumber { NumberType = type, Number = number });
        }
    }

    public class DeliveryAddress
    {
        public DeliveryAddressType_enum AddressType { get; set; }
        public string PostOfficeBox { get; set; }
        public string Extended { get; set; }
        public string Street { get; set; }
        public string Locality { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class DeliveryAddressCollection : List<DeliveryAddress>
    {
        public void Add(DeliveryAddressType_enum type, string postOfficeBox, string extended, string street, string locality, string region, string postalCode, string country)
        {
            Add(new DeliveryAddress { AddressType = type, PostOfficeBox = postOfficeBox, Extended = extended, Street = street, Locality = locality, Region = region, PostalCode = postalCode, Country = country });
        }
    }

    public class EmailAddress
    {
        public string Email { get; set; }
        public EMailType_enum EmailType { get; set; }
        /// <summary>Home or work, as given to Add.</summary>
        public string Place { get; set; }
    }

    public class EmailAddressCollection : List<EmailAddress>
    {
        public void Add(EmailAddressType_enum type, string email)
        {
            Add(new EmailAddress { Email = email, EmailType = EMailType_enum.Internet, Place = type.ToString().ToUpperInvariant() });
        }
    }

    /// <summary>One vCard's fields.</summary>
    public class vCardTool
    {
        public Name Name { get; set; }
        public string FormattedName { get; set; }
        public string Organization { get; set; }
        public string Title { get; set; }
        public string WorkURL { get; set; }
        public string NoteText { get; set; }
        public string Category { get; set; }
        public DateTime BirthDate { get; set; }
        public Image Photo { get; set; }
        public PhoneNumberCollection PhoneNumbers { get; private set; }
        public DeliveryAddressCollection Addresses { get; private set; }
        public EmailAddressCollection EmailAddresses { get; private set; }

        public vCardTool()
        {
            BirthDate = DateTime.MinValue;
            PhoneNumbers = new PhoneNumberCollection();
            Addresses = new DeliveryAddressCollection();
            EmailAddresses = new EmailAddressCollection();
        }

        /// <summary>Writes the card as a vCard 3.0 file in UTF-8.</summary>
        public void ToFile(string file)
        {
            var lines = new List<string> { "BEGIN:VCARD", "VERSION:3.0" };
            Name name = Name ?? new Name("", "", "", "", "");
            lines.Add("N:" + string.Join(";", Array.ConvertAll(new[] { name.LastName, name.FirstName, name.MiddleName, name.Prefix, name.Suffix }, VCardLine.Escape)));
            lines.Add("FN:" + VCardLine.Escape(FormattedName));
            if (Organization != null) lines.Add("ORG:" + string.Join(";", Array.ConvertAll(Organization.Split(';'), VCardLine.Escape)));
            if (Title != null) lines.Add("TITLE:" + VCardLine.Escape(Title));
            if (WorkURL != null) lines.Add("URL;TYPE=WORK:" + WorkURL);
            if (NoteText != null) lines.Add("NOTE:" + VCardLine.Escape(NoteText));
            if (Category != null) lines.Add("CATEGORIES:" + VCardLine.Escape(Category).Replace("\\,", ","));
            if (BirthDate != DateTime.MinValue) lines.Add("BDAY:" + BirthDate.ToString("yyyy-MM-dd"));
            foreach (PhoneNumber phone in PhoneNumbers)
                lines.Add("TEL" + VCardLine.Types(phone.NumberType) + ":" + phone.Number);
            foreach (DeliveryAddress a in Addresses)
                lines.Add("ADR" + VCardLine.Types(a.AddressType) + ":" + string.Join(";", Array.ConvertAll(new[] { a.PostOfficeBox, a.Extended, a.Street, a.Locality, a.Region, a.PostalCode, a.Country }, VCardLine.Escape)));
            foreach (EmailAddress email in EmailAddresses)
                lines.Add("EMAIL" + VCardLine.Types(email.EmailType) + (email.Place == null ? "" : "," + email.Place) + ":" + email.Email);
            if (Photo != null)
                using (var stream = new MemoryStream())
                {
                    new Bitmap(Photo).Save(stream, ImageFormat.Jpeg);
                    lines.Add("PHOTO;ENCODING=b;TYPE=JPEG:" + Convert.ToBase64String(stream.ToArray()));
                }
            lines.Add("END:VCARD");
            File.WriteAllLines(file, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>Reads the first card of a .vcf file.</summary>
        public void Parse(string file)
        {
            foreach (VCardLine line in VCardLine.Read(file))
            {
                string[] parts = line.Parts();
                switch (line.Name)
                {
                    case "N": Name = new Name(At(parts, 0), At(parts, 1), At(parts, 2), At(parts, 3), At(parts, 4)); break;
                    case "FN": FormattedName = line.Text; break;
                    case "ORG": Organization = string.Join(";", parts); break;
                    case "TITLE": Title = line.Text; break;
                    case "URL": WorkURL = line.Value; break;
                    case "NOTE": NoteText = line.Text; break;
                    case "CATEGORIES": Category = line.Text; break;
                    case "BDAY":
                        DateTime birth;
                        if (DateTime.TryParse(line.Value, out birth)) BirthDate = birth;
                        break;
                    case "TEL": PhoneNumbers.Add(line.TypeFlags<PhoneNumberType_enum>(), line.Value); break;
                    case "ADR": Addresses.Add(line.TypeFlags<DeliveryAddressType_enum>(), At(parts, 0), At(parts, 1), At(parts, 2), At(parts, 3), At(parts, 4), At(parts, 5), At(parts, 6)); break;
                    case "EMAIL": EmailAddresses.Add(new EmailAddress { Email = line.Value, EmailType = line.HasType("X400") ? EMailType_enum.X400 : EMailType_enum.Internet }); break;
                    case "PHOTO":
                        try { Photo = Image.FromStream(new MemoryStream(line.Bytes())); }
                        catch (ArgumentException) { }
                        break;
                }
            }
        }

        private static string At(string[] parts, int i)
        {
            return i < parts.Length ? parts[i] : string.Empty;
        }
    }

    /// <summary>vCard 2.1 files, read into a contact.</summary>
    public static class vCard21Tool
    {
        public static bool IsvCard21File(string file)
        {
            foreach (VCardLine line in VCardLine.Read(file))
                if (line.Name == "VERSION")
                    return line.Value.Trim() == "2.1";
            return false;
        }

        public static ContactItem ParseToContactPerson(string file)
        {
            var card = new vCardTool();
            card.Parse(file);
            var contact = new ContactItem();
            if (card.Name != null)
            {
                contact.LastName = card.Name.LastName;
                contact.FirstName = card.Name.FirstName;
            }
            contact.FileAs = card.FormattedName ?? (contact.LastName + contact.FirstName);
            if (card.Organization != null)
            {
                string[] org = card.Organization.Split(';');
                contact.CompanyName = org[0];
                if (org.Length > 1) contact.DepartMent = org[1];
                if (org.Length > 2) contact.OfficeLocation = org[2];
            }
            contact.JobTitle = card.Title;
            contact.WebPage = card.WorkURL;
            contact.BodyText = card.NoteText;
            contact.Categories = card.Category;
            if (card.BirthDate != DateTime.MinValue)
                contact.Birthday = card.BirthDate.ToString("yyyy-MM-dd");
            foreach (PhoneNumber phone in card.PhoneNumbers)
            {
                PIMPR_CONTACT field = (phone.NumberType & PhoneNumberType_enum.Fax) != 0 ? PIMPR_CONTACT.PIMPR_BUSINESS_FAX_NUMBER
                    : (phone.NumberType & PhoneNumberType_enum.Cell) != 0 ? PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER
                    : (phone.NumberType & PhoneNumberType_enum.CarPhone) != 0 ? PIMPR_CONTACT.PIMPR_CAR_TELEPHONE_NUMBER
                    : (phone.NumberType & PhoneNumberType_enum.Work) != 0 ? PIMPR_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER
                    : PIMPR_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER;
                if (contact.GetItem(field).Length == 0)
                    contact.AddItem(field, phone.Number.Replace(" ", ""));
            }
            string[] emails = { "", "", "" };
            for (int i = 0; i < card.EmailAddresses.Count && i < 3; i++)
                emails[i] = card.EmailAddresses[i].Email;
            contact.Email1Address = emails[0];
            contact.Email2Address = emails[1];
            contact.Email3Address = emails[2];
            foreach (DeliveryAddress a in card.Addresses)
            {
                bool home = (a.AddressType & DeliveryAddressType_enum.Home) != 0, work = (a.AddressType & DeliveryAddressType_enum.Work) != 0;
                string prefix = home ? "HOME" : work ? "WORK" : "ALT";
                contact.AddItem(Field(prefix, ""), string.Join(" ", new[] { a.Street, a.Locality, a.Region, a.PostalCode, a.Country }).Trim());
                contact.AddItem(Field(prefix, "_STREET"), a.Street);
                contact.AddItem(Field(prefix, "_CITY"), a.Locality);
                contact.AddItem(Field(prefix, "_STATE"), a.Region);
                contact.AddItem(Field(prefix, "_POSTAL_CODE"), a.PostalCode);
                contact.AddItem(Field(prefix, "_COUNTRY"), a.Country);
            }
            if (card.Photo != null)
                contact.Picture = WindowsComputer.ImageClass.LoadByteArreyByImage(card.Photo);
            return contact;
        }

        private static PIMPR_CONTACT Field(string address, string part)
        {
            return (PIMPR_CONTACT)Enum.Parse(typeof(PIMPR_CONTACT), "PIMPR_" + address + "_ADDRESS" + part);
        }
    }

    /// <summary>One unfolded line of a vCard file: NAME;PARAMS:VALUE.</summary>
    internal class VCardLine
    {
        public string Name;
        public List<string> Params = new List<string>();
        public string Value;

        public static List<VCardLine> Read(string file)
        {
            var lines = new List<string>();
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                if ((raw.StartsWith(" ") || raw.StartsWith("\t")) && lines.Count > 0)
                    lines[lines.Count - 1] += raw.Substring(1);
                else if (lines.Count > 0 && lines[lines.Count - 1].EndsWith("=") && lines[lines.Count - 1].ToUpperInvariant().Contains("QUOTED-PRINTABLE"))
                    lines[lines.Count - 1] = lines[lines.Count - 1].Substring(0, lines[lines.Count - 1].Length - 1) + raw;
                else
                    lines.Add(raw);
            }
            var parsed = new List<VCardLine>();
            foreach (string text in lines)
            {
                int colon = text.IndexOf(':');
                if (colon <= 0)
                    continue;
                string[] head = text.Substring(0, colon).Split(';');
                var line = new VCardLine { Name = head[0].ToUpperInvariant(), Value = text.Substring(colon + 1) };
                for (int i = 1; i < head.Length; i++)
                    line.Params.Add(head[i].ToUpperInvariant());
                if (line.Params.Contains("ENCODING=QUOTED-PRINTABLE") || line.Params.Contains("QUOTED-PRINTABLE"))
                    line.Value = line.QuotedPrintable(line.Value);
                parsed.Add(line);
            }
            return parsed;
        }

        private string QuotedPrintable(string text)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '=' && i + 2 < text.Length)
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                    bytes.Add((byte)text[i]);
            }
            string charset = Params.Find(p => p.StartsWith("CHARSET="));
            Encoding encoding = charset == null ? Encoding.UTF8 : Encoding.GetEncoding(charset.Substring(8));
            return encoding.GetString(bytes.ToArray());
        }

        public bool HasType(string type)
        {
            foreach (string p in Params)
                foreach (string t in p.Replace("TYPE=", "").Split(','))
                    if (t == type)
                        return true;
            return false;
        }

        public T TypeFlags<T>()
        {
            int flags = 0;
            foreach (string name in Enum.GetNames(typeof(T)))
                if (HasType(Token(name)))
                    flags |= (int)Enum.Parse(typeof(T), name);
            return (T)Enum.ToObject(typeof(T), flags);
        }

        /// <summary>The vCard type word of a flag.</summary>
        private static string Token(string flag)
        {
            switch (flag)
            {
                case "CarPhone": return "CAR";
                case "Domestic": return "DOM";
                default: return flag.ToUpperInvariant();
            }
        }

        /// <summary>";TYPE=A,B" for the single flags set in value.</summary>
        public static string Types(Enum value)
        {
            var words = new List<string>();
            int flags = Convert.ToInt32(value);
            foreach (object flag in Enum.GetValues(value.GetType()))
            {
                int bit = Convert.ToInt32(flag);
                string word = Token(flag.ToString());
                if (bit != 0 && (bit & (bit - 1)) == 0 && (flags & bit) == bit && !words.Contains(word))
                    words.Add(word);
            }
            return words.Count == 0 ? "" : ";TYPE=" + string.Join(",", words);
        }

        /// <summary>The value with vCard escapes undone.</summary>
        public string Text { get { return Unescape(Value); } }

        /// <summary>The value split at unescaped semicolons, each part unescaped.</summary>
        public string[] Parts()
        {
            var parts = new List<string>();
            var part = new StringBuilder();
            for (int i = 0; i < Value.Length; i++)
            {
                if (Value[i] == '\\' && i + 1 < Value.Length) { part.Append(Value[i]).Append(Value[++i]); continue; }
                if (Value[i] == ';') { parts.Add(Unescape(part.ToString())); part.Clear(); continue; }
                part.Append(Value[i]);
            }
            parts.Add(Unescape(part.ToString()));
            return parts.ToArray();
        }

        public byte[] Bytes()
        {
            return Convert.FromBase64String(Value.Trim());
        }

        public static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        private static string Unescape(string text)
        {
            var result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    char c = text[++i];
                    result.Append(c == 'n' || c == 'N' ? "\r\n" : c.ToString());
                }
                else
                    result.Append(text[i]);
            }
            return result.ToString();
        }
    }
}
