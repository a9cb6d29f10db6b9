/*
 * Maps a phone-number field of a contact to its label text and wraps that text in a list cell, so
 * a row of numbers can show which kind each one is.
 */
using System.Windows.Forms;
using WindowsMobile;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// Display helpers for a contact's fields.
    /// </summary>
    public static class ContactClass
    {
        /// <summary>A list cell holding the label of a number field, e.g. "Mobile phone".</summary>
        public static ListViewItem.ListViewSubItem GetlabelName(PIMTP_CONTACT field)
        {
            string key;
            // Eight number fields have their own resource keys. Any other field value falls to the
            // generic telephone label rather than failing.
            switch (field)
            {
                case PIMTP_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER: key = "Contact.Columns.MobileTelephoneNumber"; break;
                case PIMTP_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER: key = "Contact.Columns.HomeTelephoneNumber"; break;
                case PIMTP_CONTACT.PIMPR_HOME2_TELEPHONE_NUMBER: key = "Contact.Info.Home2"; break;
                case PIMTP_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER: key = "Contact.Columns.BusinessTelephoneNumber"; break;
                case PIMTP_CONTACT.PIMPR_ASSISTANT_TELEPHONE_NUMBER: key = "Contact.Columns.AssistantTelephoneNumber"; break;
                case PIMTP_CONTACT.PIMPR_CAR_TELEPHONE_NUMBER: key = "Contact.Info.CarTelephoneNumber"; break;
                case PIMTP_CONTACT.PIMPR_RADIO_TELEPHONE_NUMBER: key = "Contact.Info.RadioTelephoneNumber"; break;
                case PIMTP_CONTACT.PIMPR_PAGER_NUMBER: key = "Contact.Info.PagerNumber"; break;
                default: key = "Contact.Info.TelephoneNumber"; break;
            }
            // A new cell is returned on each call, so rows never share one subitem instance.
            return new ListViewItem.ListViewSubItem { Text = MyResource.GetString(key) };
        }
    }
}
