// Stand-in for the phone library WindowsMobile: a phone contact, its fields kept by PIMPR_CONTACT.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace WindowsMobile
{
    public class IntCollection : List<int>
    {
    }

    /// <summary>A contact's categories; Contains ignores case.</summary>
    public class CategoryList : List<string>
    {
        public new bool Contains(string category)
        {
            return Exists(c => string.Equals(c, category, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class ContactItem
    {
        /// <summary>The fields that have a value, by field.</summary>
        public Hashtable InternalHashTable = new Hashtable();

        /// <summary>The contact's number on the phone; 0 until it is added.</summary>
        public int OID { get; set; }

        /// <summary>The photo's bytes (JPEG), or null.</summary>
        public byte[] Picture { get; set; }

        public object Tag { get; set; }

        /// <summary>The field's value, or an empty string.</summary>
        public string GetItem(PIMPR_CONTACT field)
        {
            return (string)InternalHashTable[field] ?? string.Empty;
        }

        public string GetItem(PIMTP_CONTACT field)
        {
            return GetItem((PIMPR_CONTACT)(int)field);
        }

        /// <summary>Sets a field; an empty value clears it.</summary>
        public void AddItem(PIMPR_CONTACT field, string value)
        {
            if (string.IsNullOrEmpty(value))
                InternalHashTable.Remove(field);
            else
                InternalHashTable[field] = value;
        }

        public string FileAs { get { return GetItem(PIMPR_CONTACT.PIMPR_FILEAS); } set { AddItem(PIMPR_CONTACT.PIMPR_FILEAS, value); } }
        public string FirstName { get { return GetItem(PIMPR_CONTACT.PIMPR_FIRST_NAME); } set { AddItem(PIMPR_CONTACT.PIMPR_FIRST_NAME, value); } }
        public string LastName { get { return GetItem(PIMPR_CONTACT.PIMPR_LAST_NAME); } set { AddItem(PIMPR_CONTACT.PIMPR_LAST_NAME, value); } }
        public string NickName { get { return GetItem(PIMPR_CONTACT.PIMPR_NICK_NAME); } set { AddItem(PIMPR_CONTACT.PIMPR_NICK_NAME, value); } }
        public string CompanyName { get { return GetItem(PIMPR_CONTACT.PIMPR_COMPANY_NAME); } set { AddItem(PIMPR_CONTACT.PIMPR_COMPANY_NAME, value); } }
        public string DepartMent { get { return GetItem(PIMPR_CONTACT.PIMPR_DEPARTMENT); } set { AddItem(PIMPR_CONTACT.PIMPR_DEPARTMENT, value); } }
        public string JobTitle { get { return GetItem(PIMPR_CONTACT.PIMPR_JOB_TITLE); } set { AddItem(PIMPR_CONTACT.PIMPR_JOB_TITLE, value); } }
        public string OfficeLocation { get { return GetItem(PIMPR_CONTACT.PIMPR_OFFICE_LOCATION); } set { AddItem(PIMPR_CONTACT.PIMPR_OFFICE_LOCATION, value); } }
        public string Email1Address { get { return GetItem(PIMPR_CONTACT.PIMPR_EMAIL1_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_EMAIL1_ADDRESS, value); } }
        public string Email2Address { get { return GetItem(PIMPR_CONTACT.PIMPR_EMAIL2_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_EMAIL2_ADDRESS, value); } }
        public string Email3Address { get { return GetItem(PIMPR_CONTACT.PIMPR_EMAIL3_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_EMAIL3_ADDRESS, value); } }
        public string IM1Address { get { return GetItem(PIMPR_CONTACT.PIMPR_IM1_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_IM1_ADDRESS, value); } }
        public string IM2Address { get { return GetItem(PIMPR_CONTACT.PIMPR_IM2_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_IM2_ADDRESS, value); } }
        public string IM3Address { get { return GetItem(PIMPR_CONTACT.PIMPR_IM3_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_IM3_ADDRESS, value); } }
        public string MobileTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER, value); } }
        public string BusinessTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER, value); } }
        public string Business2TelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_BUSINESS2_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_BUSINESS2_TELEPHONE_NUMBER, value); } }
        public string HomeTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER, value); } }
        public string Home2TelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME2_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME2_TELEPHONE_NUMBER, value); } }
        public string BusinessFaxNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_BUSINESS_FAX_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_BUSINESS_FAX_NUMBER, value); } }
        public string PagerNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_PAGER_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_PAGER_NUMBER, value); } }
        public string CarTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_CAR_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_CAR_TELEPHONE_NUMBER, value); } }
        public string RadioTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_RADIO_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_RADIO_TELEPHONE_NUMBER, value); } }
        public string CompanyTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_COMPANY_MAIN_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_COMPANY_MAIN_TELEPHONE_NUMBER, value); } }
        public string AssistantTelephoneNumber { get { return GetItem(PIMPR_CONTACT.PIMPR_ASSISTANT_TELEPHONE_NUMBER); } set { AddItem(PIMPR_CONTACT.PIMPR_ASSISTANT_TELEPHONE_NUMBER, value); } }
        public string WebPage { get { return GetItem(PIMPR_CONTACT.PIMPR_WEB_PAGE); } set { AddItem(PIMPR_CONTACT.PIMPR_WEB_PAGE, value); } }
        public string Birthday { get { return GetItem(PIMPR_CONTACT.PIMPR_BIRTHDAY); } set { AddItem(PIMPR_CONTACT.PIMPR_BIRTHDAY, value); } }
        public string BodyText { get { return GetItem(PIMPR_CONTACT.PIMPR_BODY); } set { AddItem(PIMPR_CONTACT.PIMPR_BODY, value); } }
        public string Categories { get { return GetItem(PIMPR_CONTACT.PIMPR_CATEGORIES); } set { AddItem(PIMPR_CONTACT.PIMPR_CATEGORIES, value); } }
        public string HomeAddress { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS, value); } }
        public string HomeAddressStreet { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_STREET); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_STREET, value); } }
        public string HomeAddressCity { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_CITY); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_CITY, value); } }
        public string HomeAddressState { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_STATE); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_STATE, value); } }
        public string HomeAddressCode { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_POSTAL_CODE); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_POSTAL_CODE, value); } }
        public string HomeAddressCountry { get { return GetItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_COUNTRY); } set { AddItem(PIMPR_CONTACT.PIMPR_HOME_ADDRESS_COUNTRY, value); } }
        public string BusinessAddress { get { return GetItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS, value); } }
        public string BusinessAddressStreet { get { return GetItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_STREET); } set { AddItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_STREET, value); } }
        public string BusinessAddressCity { get { return GetItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_CITY); } set { AddItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_CITY, value); } }
        public string BusinessAddressState { get { return GetItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_STATE); } set { AddItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_STATE, value); } }
        public string BusinessAddressCode { get { return GetItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_POSTAL_CODE); } set { AddItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_POSTAL_CODE, value); } }
        public string BusinessAddressCountry { get { return GetItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_COUNTRY); } set { AddItem(PIMPR_CONTACT.PIMPR_WORK_ADDRESS_COUNTRY, value); } }
        public string OtherAddress { get { return GetItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS); } set { AddItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS, value); } }
        public string OtherAddressStreet { get { return GetItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_STREET); } set { AddItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_STREET, value); } }
        public string OtherAddressCity { get { return GetItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_CITY); } set { AddItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_CITY, value); } }
        public string OtherAddressState { get { return GetItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_STATE); } set { AddItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_STATE, value); } }
        public string OtherAddressCode { get { return GetItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_POSTAL_CODE); } set { AddItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_POSTAL_CODE, value); } }
        public string OtherAddressCountry { get { return GetItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_COUNTRY); } set { AddItem(PIMPR_CONTACT.PIMPR_ALT_ADDRESS_COUNTRY, value); } }

        /// <summary>The categories of Categories, split at commas.</summary>
        public CategoryList CategoriesList
        {
            get
            {
                var list = new CategoryList();
                foreach (string category in Categories.Split(','))
                    if (category.Trim().Length > 0)
                        list.Add(category.Trim());
                return list;
            }
        }

        public Image Image
        {
            get { return Picture == null ? null : Image.FromStream(new System.IO.MemoryStream(Picture)); }
        }
    }
}
