/*
 * Imports vCard files as contacts into either the contact store or the SIM store, and handles the
 * contact detail panel's save, cancel and index-letter filtering. ImportFromvCard walks the file
 * list and builds a ContactItem for each file, either through the vCard 2.1 parser or through
 * vCardTool plus the GetPhone, GetAddress and SetContactOtherPhone helpers. It checks each contact
 * against the matching cache for conflicts, saves queued contacts in batches of ten, and drives
 * the progress panel through ShowProgressBar. The field userSolution carries a conflict choice
 * marked "always" from one file to the next, and isCancelImport is polled once per file. Save and
 * Cancel both branch on whether a list row is selected and whether the tree's selected node is
 * named "sim", and both end with UpdateBtnUI(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using PriviZo.SDK.Utility;
using PriviZo.Windows.Controls;
using WindowsComputer;
using SolvaVel.UILibrary.CustomControl;
using WindowsMobile;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class ContactForm : GuiBaseForm
    {
        /// <summary>
        /// Returns true when the loop ends normally or is cancelled. Returns false when any
        /// exception escapes, after showing a message. Batches flushed before an exception or a
        /// cancel stay saved, and the partial batch still in contactList is dropped.
        /// </summary>
        private bool ImportFromvCard(List<string> files)
        {
            // Reset so that an "always" answer from an earlier import is not reused, and the first
            // conflict of this run asks the user again.
            userSolution = UserConflictSolution.None;
            ShowProgressBar(true);
            // One step per flushed batch of ten, plus one for the final partial batch. For
            // example, 25 files give 25 / 10 + 1 = 3, reached by flushes at file 10, at file 20
            // and at the closing flush of 5.
            progressBar.Maximum = files.Count / 10 + 1;
            int successfulNumber = 0;
            ContactItem contact = new ContactItem();
            List<ContactItem> contactList = new List<ContactItem>();

            try
            {
                foreach (string file in files)
                {
                    // Checked before each file. Breaking here also skips the final flush below, so
                    // contacts queued since the last batch of ten are not saved.
                    if (isCancelImport)
                    {
                        break;
                    }
                    // Files that vCard21Tool recognises are handed whole to its parser in the else
                    // branch; every other file is parsed by vCardTool and mapped field by field.
                    if (!vCard21Tool.IsvCard21File(file))
                    {
                        vCardTool vCard = new vCardTool();
                        // A fresh ContactItem for each file, so fields set from the previous file
                        // cannot carry over.
                        contact = new ContactItem();

                        vCard.Parse(file);
                        if (vCard.Name != null)
                        {
                            contact.FirstName = vCard.Name.FirstName;
                            contact.LastName = vCard.Name.LastName;
                            contact.FileAs = vCard.FormattedName;
                        }
                        // DateTime.MinValue means the card had no birthday. Otherwise the date is
                        // stored as text, e.g. 1990-03-07.
                        if (vCard.BirthDate != DateTime.MinValue)
                        {
                            contact.Birthday = vCard.BirthDate.ToString("yyyy-MM-dd");
                        }
                        if (vCard.EmailAddresses.Count > 0)
                        {
                            // Each address is tested by flag, so one address with both Internet
                            // and X400 bits fills both fields. A later matching address overwrites
                            // an earlier one, so the last match wins.
                            foreach (EmailAddress email in vCard.EmailAddresses)
                            {
                                if ((email.EmailType & EMailType_enum.Internet) != 0)
                                {
                                    contact.Email1Address = email.Email;
                                }
                                if ((email.EmailType & EMailType_enum.X400) != 0)
                                {
                                    contact.Email2Address = email.Email;
                                }
                            }
                        }

                        // GetPhone returns an empty string when no number has the type, which
                        // leaves the slot unset. Spaces are stripped before storing.
                        string phoneString = GetPhone(vCard.PhoneNumbers, PhoneNumberType_enum.Home);
                        if (!string.IsNullOrEmpty(phoneString))
                        {
                            contact.HomeTelephoneNumber = phoneString.Replace(" ", "");
                        }

                        phoneString = GetPhone(vCard.PhoneNumbers, PhoneNumberType_enum.Cell);
                        if (!string.IsNullOrEmpty(phoneString))
                        {
                            contact.MobileTelephoneNumber = phoneString.Replace(" ", "");
                        }

                        phoneString = GetPhone(vCard.PhoneNumbers, PhoneNumberType_enum.Work);
                        if (!string.IsNullOrEmpty(phoneString))
                        {
                            contact.BusinessTelephoneNumber = phoneString.Replace(" ", "");
                        }
                        phoneString = GetPhone(vCard.PhoneNumbers, PhoneNumberType_enum.Fax);
                        if (!string.IsNullOrEmpty(phoneString))
                        {
                            contact.BusinessFaxNumber = phoneString.Replace(" ", "");
                        }

                        // Numbers typed only as Other are placed after the typed numbers above, so
                        // they only fill slots still empty.
                        List<string> phoneList = GetNoSpeciedPhone(vCard.PhoneNumbers);
                        foreach (string phone in phoneList)
                        {
                            SetContactOtherPhone(contact, phone);
                        }

                        if (vCard.WorkURL != null)
                        {
                            contact.WebPage = vCard.WorkURL;
                        }
                        if (vCard.Title != null)
                        {
                            contact.JobTitle = vCard.Title;
                        }
                        if (!string.IsNullOrEmpty(vCard.Category))
                        {
                            contact.Categories = vCard.Category;
                        }
                        if (vCard.Organization != null)
                        {
                            // Organization is split on ';' into company, department and office.
                            // Split always yields at least one element, so "Acme" fills only
                            // CompanyName and "Acme;Sales" also fills DepartMent.
                            string[] detail = vCard.Organization.Split(';');
                            if (detail.Length >= 1)
                            {
                                contact.CompanyName = detail[0];
                            }
                            if (detail.Length >= 2)
                            {
                                contact.DepartMent = detail[1];
                            }
                            if (detail.Length >= 3)
                            {
                                contact.OfficeLocation = detail[2];
                            }
                        }
                        // Home, Work and Other addresses map onto the three address groups.
                        // GetAddress prefers a postal-flagged entry for each type.
                        DeliveryAddress address = GetAddress(vCard.Addresses, DeliveryAddressType_enum.Home);
                        if (address != null)
                        {
                            contact.HomeAddressCity = address.Locality;
                            contact.HomeAddressCountry = address.Country;
                            contact.HomeAddressStreet = address.Street;
                            contact.HomeAddressState = address.Region;
                            contact.HomeAddressCode = address.PostalCode;
                        }
                        address = GetAddress(vCard.Addresses, DeliveryAddressType_enum.Work);
                        if (address != null)
                        {
                            contact.BusinessAddressCity = address.Locality;
                            contact.BusinessAddressCountry = address.Country;
                            contact.BusinessAddressState = address.Region;
                            contact.BusinessAddressStreet = address.Street;
                            contact.BusinessAddressCode = address.PostalCode;
                        }
                        address = GetAddress(vCard.Addresses, DeliveryAddressType_enum.Other);
                        if (address != null)
                        {
                            contact.OtherAddressCity = address.Locality;
                            contact.OtherAddressCountry = address.Country;
                            contact.OtherAddressState = address.Region;
                            contact.OtherAddressStreet = address.Street;
                            contact.OtherAddressCode = address.PostalCode;
                        }
                        if (vCard.NoteText != null)
                        {
                            contact.BodyText = vCard.NoteText;
                        }
                        if (vCard.Photo != null)
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                // The photo is reduced with Common.MakeThumbnail (arguments 100,
                                // 100, false) and re-encoded as JPEG before its bytes are stored.
                                using (Image img = Common.MakeThumbnail(vCard.Photo, 100, 100, false))
                                {
                                    img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    byte[] data = ms.GetBuffer();
                                    if (data.Length > 0)
                                    {
                                        contact.Picture = data;
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // The 2.1 parser returns the whole contact, so none of the field mapping
                        // above applies to these files.
                        contact = vCard21Tool.ParseToContactPerson(file);
                    }
                    // When isLoadSim is set, the contact is checked against ContactCache and later
                    // saved with Contact.Add. Otherwise ContactSIMCache is used for both the check
                    // and the save.
                    List<ContactItem> conflictContacts = null;
                    if (isLoadSim)
                    {
                        conflictContacts = ContactCache.Instance.FindConflictContact(contact);
                    }
                    else
                    {
                        conflictContacts = ContactSIMCache.Instance.FindConflictContact(contact);
                    }

                    if (conflictContacts.Count == 0)
                    {
                        contactList.Add(contact);
                    }
                    else
                    {
                        // Walks backwards so that removing an entry does not shift the entries
                        // still to visit. A candidate is dropped when its mobile, business, home
                        // and fax numbers and its first email all match after space removal and
                        // SMS.GeneralNumber. If every candidate is such an exact match, the list
                        // empties and this file is skipped without being added.
                        for (int index = conflictContacts.Count; --index >= 0; )
                        {
                            if (SMS.GeneralNumber(conflictContacts[index].MobileTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.MobileTelephoneNumber.Replace(" ", ""))
                                && SMS.GeneralNumber(conflictContacts[index].BusinessTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.BusinessTelephoneNumber.Replace(" ", ""))
                                && SMS.GeneralNumber(conflictContacts[index].HomeTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.HomeTelephoneNumber.Replace(" ", ""))
                                && SMS.GeneralNumber(conflictContacts[index].BusinessFaxNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.BusinessFaxNumber.Replace(" ", ""))
                                && SMS.GeneralNumber(conflictContacts[index].Email1Address.Replace(" ", "")) == SMS.GeneralNumber(contact.Email1Address.Replace(" ", "")))
                            {
                                conflictContacts.Remove(conflictContacts[index]);
                            }
                        }
                        if (conflictContacts.Count > 0)
                        {
                            // userSolution is the sticky choice. Jump skips the file silently, Add
                            // keeps both contacts, Update replaces the first remaining conflict,
                            // and None asks the user.
                            switch (userSolution)
                            {
                                case UserConflictSolution.Jump:
                                    break;
                                case UserConflictSolution.None:
                                    ContactConflict dialog = new ContactConflict(conflictContacts, contact);
                                    if (dialog.ShowDialog() == DialogResult.OK)
                                    {
                                        // AlwaysUserSolution becomes the sticky answer for later
                                        // conflicts, while OnceUserSolution applies only to this
                                        // file. If the dialog does not return OK, the contact is
                                        // skipped and userSolution stays None.
                                        userSolution = dialog.AlwaysUserSolution;
                                        switch (dialog.OnceUserSolution)
                                        {
                                            case UserConflictSolution.Add:
                                                contactList.Add(contact);
                                                break;
                                            case UserConflictSolution.Update:
                                                if (dialog.DestinationContact != null)
                                                {
                                                    // DeleteReplaced receives the OID of the contact the
                                                    // user chose in the dialog, and the imported contact
                                                    // is then queued as a new entry. Without a chosen
                                                    // contact, nothing is added.
                                                    DeleteReplaced(dialog.DestinationContact.OID);
                                                    contactList.Add(contact);
                                                }
                                                break;
                                            case UserConflictSolution.Jump:
                                                break;
                                        }
                                        dialog.Close();
                                    }
                                    break;
                                case UserConflictSolution.Add:
                                    contactList.Add(contact);
                                    break;
                                case UserConflictSolution.Update:
                                    // With a sticky Update there is no pick from the user, so the
                                    // first remaining conflict is the one passed to
                                    // DeleteReplaced.
                                    DeleteReplaced(conflictContacts[0].OID);
                                    contactList.Add(contact);
                                    break;
                            }
                        }

                    }

                    // Counts every processed file, whether it was queued or skipped. The prompt
                    // shows this count and the files left, e.g. after 3 of 25 it shows 3 and 22.
                    successfulNumber++;
                    lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt"), successfulNumber, files.Count - successfulNumber);
                    Application.DoEvents();
                    // Queued contacts are saved once ten have gathered, and each batch advances
                    // the progress bar by one step. DoEvents lets the form repaint and handle
                    // pending input between files.
                    if (contactList.Count >= 10)
                    {
                        if (isLoadSim)
                        {
                            Contact.Add(contactList);
                        }
                        else
                        {
                            ContactSIMCache.Instance.Add(contactList);
                        }
                        contactList.Clear();
                        progressBar.Value += 1;
                        Application.DoEvents();
                    }
                }
                // The leftover partial batch is saved only when the import was not cancelled.
                if (!isCancelImport)
                {
                    if (contactList.Count > 0)
                    {
                        if (isLoadSim)
                        {
                            Contact.Add(contactList);
                        }
                        else
                        {
                            ContactSIMCache.Instance.Add(contactList);
                        }
                        successfulNumber += contactList.Count;
                        progressBar.Value += 1;
                        Application.DoEvents();
                    }
                }

                ShowProgressBar(false);
                return true;
            }
            catch
            {
                // Any exception from parsing, conflict checking or saving ends the whole import
                // here with one generic message.
                MessageBox.Show(string.Format(MyResource.GetString("Contact.Message.ImportFileFail"), "vCard"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                ShowProgressBar(false);
                return false;
            }
        }
        /// <summary>
        /// Returns the number of the first phone that has every bit of type, or an empty string
        /// (never null) when none does. Callers test the result with IsNullOrEmpty.
        /// </summary>
        private string GetPhone(PhoneNumberCollection phones, PhoneNumberType_enum type)
        {
            PhoneNumber phone = GetPhoneEx(phones, type);
            if (phone != null)
            {
                return phone.Number;
            }
            return "";
        }
        /// <summary>
        /// A match needs every bit of type to be present in NumberType, so a phone flagged
        /// Home|Cell satisfies both a Home and a Cell lookup. The first match wins, and the result
        /// is null when no phone matches.
        /// </summary>
        private PhoneNumber GetPhoneEx(PhoneNumberCollection phones, PhoneNumberType_enum type)
        {
            PhoneNumber ret = null;
            foreach (PhoneNumber phone in phones)
            {
                if ((phone.NumberType & type) == type)
                {
                    ret = phone;
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Collects, in card order and with spaces removed, the numbers whose NumberType is exactly
        /// Other. A number flagged Other together with any other bit is left out.
        /// </summary>
        private List<string> GetNoSpeciedPhone(PhoneNumberCollection phones)
        {
            List<string> ret = new List<string>();
            foreach (PhoneNumber phone in phones)
            {
                if (phone.NumberType == PhoneNumberType_enum.Other)
                {
                    string phoneString = phone.Number;
                    phoneString = phoneString.Replace(" ", "");
                    ret.Add(phoneString);
                }
            }
            return ret;
        }

        /// <summary>
        /// Puts one untyped number into the first free slot. An 11-character number goes to mobile
        /// if mobile is empty; otherwise the order is home, business, mobile, car, then radio. For
        /// example, with home filled, a 10-character number lands in business. When every slot is
        /// taken, the number is appended to BodyText as " OtherPhone:&lt;number&gt;;".
        /// </summary>
        private void SetContactOtherPhone(ContactItem contact, string phoneNumber)
        {
            if (phoneNumber.Length == 11 && string.IsNullOrEmpty(contact.MobileTelephoneNumber))
            {
                contact.MobileTelephoneNumber = phoneNumber;
            }
            else if (string.IsNullOrEmpty(contact.HomeTelephoneNumber))
            {
                contact.HomeTelephoneNumber = phoneNumber;
            }
            else if (string.IsNullOrEmpty(contact.BusinessTelephoneNumber))
            {
                contact.BusinessTelephoneNumber = phoneNumber;
            }
            else if (string.IsNullOrEmpty(contact.MobileTelephoneNumber))
            {
                contact.MobileTelephoneNumber = phoneNumber;
            }
            else if (string.IsNullOrEmpty(contact.CarTelephoneNumber))
            {
                contact.CarTelephoneNumber = phoneNumber;
            }
            else if (string.IsNullOrEmpty(contact.RadioTelephoneNumber))
            {
                contact.RadioTelephoneNumber = phoneNumber;
            }
            else
                contact.BodyText = contact.BodyText + " OtherPhone:" + phoneNumber + ";";
        }
        /// <summary>
        /// Returns the first address that matches type and also has the Postal flag. Without such
        /// an address, it returns the last matching non-postal address, and null if nothing
        /// matches. Unlike GetPhoneEx, sharing any bit with type counts as a match.
        /// </summary>
        private DeliveryAddress GetAddress(DeliveryAddressCollection addresses, DeliveryAddressType_enum type)
        {
            DeliveryAddress ret = null;
            foreach (DeliveryAddress address in addresses)
            {
                if ((address.AddressType & type) != 0)
                {
                    if ((address.AddressType & DeliveryAddressType_enum.Postal) != 0)
                    {
                        return address;
                    }
                    else
                    {
                        ret = address;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Hiding resets the bar to zero and clears the prompt. Showing leaves both untouched, so
        /// callers set Maximum after showing the panel.
        /// </summary>
        private void ShowProgressBar(bool isShow)
        {
            if (!isShow)
            {
                this.progressBar.Value = 0;
                this.lblProgressPrompt.Text = string.Empty;
            }
            ndLayoutContainer1.InfoPanelVisible = isShow;
        }


        /// <summary>
        /// Builds strPath\seedFileName(n).vcf, trying n = 1, 2, ... until File.Exists reports no
        /// such file. For example, with a(1).vcf and a(2).vcf present it returns ...\a(3).vcf. The
        /// name without a number is never returned, and the file is not created here.
        /// </summary>
        private string GenOnlyVcardFile(string strPath, string seedFileName)
        {
            int SucNumber = 1;
            string strFullPath;
            while (true)
            {
                strFullPath = strPath + "\\" + seedFileName + "(" + SucNumber.ToString() + ").vcf";
                if (File.Exists(strFullPath) == false)
                {
                    break;
                }
                SucNumber = SucNumber + 1;
            }
            return strFullPath;
        }
        /// <summary>
        /// 点击索引标签过滤数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void indexLabel_LabelClick(object sender, EventArgs e)
        {
            // The button whose Title equals FirstButtonText acts as the clear option and empties
            // the search box. Any other button puts its Title into ndSearch.SearchText, and that
            // setter applies the filter.
            if (((SolvaVel.UILibrary.CustomControl.NDImageButton)(sender)).Title == indexLabel.FirstButtonText)
            {
                ndSearch.SearchText = string.Empty;
                return;
            }
            ndSearch.SearchText = ((SolvaVel.UILibrary.CustomControl.NDImageButton)(sender)).Title;
        }

        private void tlsBtnSave_Click(object sender, EventArgs e)
        {
            // 点击联系人信息栏 保存按钮
            Save();
        }

        private void tlsBtnCancel_Click(object sender, EventArgs e)
        {
            // 点击联系人信息栏 取消按钮
            Cancel();
        }

        /// <summary>
        /// Writes the detail labels back to a store. With a row selected, the row's Tag is
        /// converted to an int key and the cached contact is edited. With no row selected, a new
        /// entry is created. A tree node named "sim" (compared in lower case) selects the SIM path,
        /// which stores only the name and the mobile label.
        /// </summary>
        private void Save()
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                if (ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
                {
                    ContactSIMItem contact = new ContactSIMItem();
                    contact = ContactSIMCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                    contact.Name = labelFileAs.Text.Trim();
                    // SIM entries hold only a name and a number, and the mobile label supplies the
                    // number stored in Address.
                    contact.Address = labelMobileTelephoneNumber.Text.Trim();
                    ContactSIMCache.Instance.Edit(contact);
                }
                else
                {
                    ContactItem contact = new ContactItem();
                    contact = ContactCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                    contact.FileAs = labelFileAs.Text.Trim();
                    contact.CompanyName = labelCompany.Text.Trim();
                    contact.HomeAddress = labelHomeAddress.Text.Trim();
                    contact.MobileTelephoneNumber = labelMobileTelephoneNumber.Text.Trim();
                    contact.HomeTelephoneNumber = labelHomeTelephoneNumber.Text.Trim();
                    contact.BusinessTelephoneNumber = labelBusinessTelephoneNumber.Text.Trim();
                    contact.AssistantTelephoneNumber = labelAssistantTelephoneNumber.Text.Trim();
                    contact.BodyText = textBoxContactBody.Text.Trim();
                    contact.Picture = ImageClass.LoadByteArreyByImage(picBoxPhoto.Image);
                    Contact.Edit(contact);
                }
            }
            else
            {
                if (ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
                {
                    // New SIM contacts reuse an existing slot: the first entry with both Name and
                    // Address empty. id stays 0 when no slot is found, so a free slot whose ID is
                    // 0 is treated the same as no slot.
                    int id = 0;
                    foreach (KeyValuePair<int, ContactSIMItem> i in ContactSIMCache.Instance.Contacts)
                    {
                        ContactSIMItem contact = new ContactSIMItem();
                        contact = i.Value;
                        if (string.IsNullOrEmpty(contact.Name) && string.IsNullOrEmpty(contact.Address))
                        {
                            id = Convert.ToInt32(contact.ID);
                            break;
                        }
                    }
                    if (id > 0)
                    {
                        ContactSIMItem contact = new ContactSIMItem();
                        contact.ID = id;
                        contact.Name = labelFileAs.Text.Trim();
                        contact.Address = labelMobileTelephoneNumber.Text.Trim();
                        // A SIM entry without a number is refused with a message, and nothing is
                        // written.
                        if (string.IsNullOrEmpty(contact.Address))
                        {
                            MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactAddError"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ContactSIMCache.Instance.Edit(contact);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactFull"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                else
                {
                    // Non-SIM contacts are added as new items. The editor is then cleared and the
                    // add-picture button shown, ready for the next entry.
                    ContactItem contact = new ContactItem
                    {
                        FileAs = labelFileAs.Text.Trim(),
                        CompanyName = labelCompany.Text.Trim(),
                        HomeAddress = labelHomeAddress.Text.Trim(),
                        MobileTelephoneNumber = labelMobileTelephoneNumber.Text.Trim(),
                        HomeTelephoneNumber = labelHomeTelephoneNumber.Text.Trim(),
                        BusinessTelephoneNumber = labelBusinessTelephoneNumber.Text.Trim(),
                        AssistantTelephoneNumber = labelAssistantTelephoneNumber.Text.Trim(),
                        BodyText = textBoxContactBody.Text.Trim(),
                        Picture = ImageClass.LoadByteArreyByImage(picBoxPhoto.Image)
                    };
                    Contact.Add(contact);
                    labelFileAs.Text = "";
                    labelCompany.Text = "";
                    labelHomeAddress.Text = "";
                    labelMobileTelephoneNumber.Text = "";
                    labelHomeTelephoneNumber.Text = "";
                    labelBusinessTelephoneNumber.Text = "";
                    labelAssistantTelephoneNumber.Text = "";
                    textBoxContactBody.Text = "";
                    picBoxPhoto.Image = null;
                    btnAddImage.Visible = true;
                }
            }
            // Runs on every path, including the refused SIM cases, so the buttons are refreshed
            // even when nothing was saved.
            UpdateBtnUI(true);
        }
        /// <summary>
        /// Discards edits. With a row selected, the labels are reloaded from the cached contact
        /// found by the row's Tag; otherwise they are cleared. As in Save, the "sim" node limits
        /// this to the name and number fields.
        /// </summary>
        private void Cancel()
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                if (ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
                {
                    ContactSIMItem contact = new ContactSIMItem();
                    contact = ContactSIMCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                    labelFileAs.Text = contact.Name;
                    labelMobileTelephoneNumber.Text = contact.Address;
                }
                else
                {
                    ContactItem contact = new ContactItem();
                    contact = ContactCache.Instance.Contacts[Convert.ToInt32(lvwList.SelectedItems[0].Tag)];
                    labelFileAs.Text = contact.FileAs;
                    labelCompany.Text = contact.CompanyName;
                    labelHomeAddress.Text = contact.HomeAddress;
                    labelMobileTelephoneNumber.Text = contact.MobileTelephoneNumber;
                    labelHomeTelephoneNumber.Text = contact.HomeTelephoneNumber;
                    labelBusinessTelephoneNumber.Text = contact.BusinessTelephoneNumber;
                    labelAssistantTelephoneNumber.Text = contact.AssistantTelephoneNumber;
                    textBoxContactBody.Text = contact.BodyText;
                    picBoxPhoto.Image = ImageClass.LoadImageByByteArrey(contact.Picture);
                    // The add-picture button is shown only when no image could be loaded from the
                    // stored picture bytes.
                    if (picBoxPhoto.Image == null)
                    {
                        btnAddImage.Visible = true;
                    }
                    else
                    {
                        btnAddImage.Visible = false;
                    }
                }
            }
            else
            {
                if (ndTreeCategory.SelectedNode.Name.ToLower() == "sim")
                {
                    labelFileAs.Text = "";
                    labelMobileTelephoneNumber.Text = "";
                }
                else
                {
                    labelFileAs.Text = "";
                    labelCompany.Text = "";
                    labelHomeAddress.Text = "";
                    labelMobileTelephoneNumber.Text = "";
                    labelHomeTelephoneNumber.Text = "";
                    labelBusinessTelephoneNumber.Text = "";
                    labelAssistantTelephoneNumber.Text = "";
                    textBoxContactBody.Text = "";
                    picBoxPhoto.Image = null;
                    btnAddImage.Visible = true;
                }
            }
            // Called on both branches, as in Save, so the button state is refreshed after every
            // cancel.
            UpdateBtnUI(true);
        }

    }
}
