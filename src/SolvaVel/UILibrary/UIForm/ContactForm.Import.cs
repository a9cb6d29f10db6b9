/*
 * Imports contacts from the local mail client and from XML, XLS, CSV and vCard files into one of
 * two stores chosen by isLoadSim: when it is true, writes go through Contact and conflicts are
 * looked up in ContactCache, otherwise both go through ContactSIMCache. The Outlook, XML, CSV and
 * Excel importers follow the same pipeline. Each one builds a ContactItem per source record, finds
 * conflicting entries, drops those that match on five normalised numbers, and settles the rest
 * with a remembered choice or the ContactConflict dialog. Accepted items are queued and written in
 * batches of ten. The importers share the form's userSolution, isCancelImport, progressBar and
 * lblProgressPrompt, and each one resets userSolution when it starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using selmevio.ndiPhone;
using selmevio.ndWin32;
using PriviZo.Windows.Controls;
using WindowsMobile;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class ContactForm : GuiBaseForm
    {
        
        #region contact import/export

        /// <summary>
        /// Removes the entry an Update replaces from the list being imported into, as the writes beside
        /// it choose: the phone's contacts, or the SIM in the SIM view (isLoadSim false).
        /// </summary>
        private void DeleteReplaced(int oid)
        {
            // Contact.Delete takes the single id, while the SIM cache's Delete is given a
            // one-element IntCollection. The branch must stay aligned with the isLoadSim choice
            // the importers use for lookups and writes. Otherwise a replaced entry would be
            // deleted from a different store than the one the new entry is written to.
            if (isLoadSim)
                Contact.Delete(oid);
            else
                WindowsComputer.ContactSIMCache.Instance.Delete(new IntCollection { oid });
        }

        #region Import

        /// <summary>
        /// Reads all contacts from the mail client and imports them into the store chosen by
        /// isLoadSim. Returns false when the client is unavailable, when its object cannot be
        /// created, or when any step throws. Returns true otherwise, which includes a cancelled
        /// import and a client that holds no contacts.
        /// </summary>
        private bool ImportFormOutlook()
        {          
            // Each import starts with no remembered conflict choice, so an "always" answer from
            // the dialog lasts only until this import ends.
            this.userSolution = UserConflictSolution.None;
            // Availability is checked before any progress UI appears, so the unavailable path only
            // shows a message.
            if (OutlookContact.OutlookIsAvailable() == true)
            {
                // The using block disposes the client object on every exit, including the early
                // return and the catch below.
                using (OutlookContact outlookObj = new OutlookContact())
                {
                    ShowProgressBar(true);
                    lblProgressPrompt.Text = MyResource.GetString("Contact.Export.OutlookConPrompt");
                    // Pumping messages here lets the prompt repaint before the fetch of all
                    // contacts holds the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                    try
                    {
                        if (outlookObj.CreateOutlookObject())
                        {
                            int count = 0;
                            // Every contact is read into memory before any conflict check, and the
                            // loop below works over this snapshot.
                            List<ContactItem> outlookContacts = outlookObj.GetOutlookContacts();
                            // contactItems is the pending batch. It is flushed as soon as it
                            // reaches ten entries, so it never holds more than ten between
                            // flushes.
                            List<ContactItem> contactItems = new List<ContactItem>();
                            // The progress bar gets one step per full batch of ten plus one for
                            // the remainder. For example, 25 contacts give a maximum of 3: two
                            // full batches and a last batch of 5. With 20 contacts the maximum is
                            // also 3, but the final flush has nothing to write and the bar stops
                            // at 2.
                            this.progressBar.Maximum = outlookContacts.Count / 10 + 1;
                            // With no contacts, both the loop and the final flush are skipped. The
                            // bar keeps a maximum of 1, is hidden, and the method returns true.
                            if (outlookContacts.Count > 0)
                            {
                                for (int n = 0; n < outlookContacts.Count; n++)
                                {
                                    // The cancel flag is checked once per entry. It can change
                                    // only while DoEvents pumps messages further down.
                                    if (isCancelImport)
                                    {
                                        break;
                                    }
                                    List<ContactItem> conflictContact = null;
                                    // When isLoadSim is true, conflicts are looked up in
                                    // ContactCache and batches go through Contact.Add. Otherwise
                                    // both lookup and writing use ContactSIMCache. The lookup and
                                    // the write target must be switched together.
                                    if (isLoadSim)
                                    {
                                        conflictContact = WindowsComputer.ContactCache.Instance.FindConflictContact(outlookContacts[n]);
                                    }
                                    else
                                    {
                                        conflictContact = WindowsComputer.ContactSIMCache.Instance.FindConflictContact(outlookContacts[n]);
                                    }

                                    // An empty result means no existing entry clashes, so the
                                    // contact is queued without any comparison or dialog.
                                    if (conflictContact.Count == 0)
                                    {
                                        contactItems.Add(outlookContacts[n]);
                                    }
                                    else
                                    {
                                        // The loop walks backwards so that Remove does not shift
                                        // entries that have not yet been checked.
                                        for (int i = conflictContact.Count; --i >= 0; )
                                        {
                                            // A conflict whose mobile, business, home, fax and
                                            // first e-mail all match after removing spaces and
                                            // applying SMS.GeneralNumber is dropped from the list.
                                            // If every conflict is dropped this way, nothing below
                                            // adds the entry, so an exact duplicate is skipped
                                            // without asking.
                                            if (SMS.GeneralNumber(conflictContact[i].MobileTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                                outlookContacts[n].MobileTelephoneNumber.Replace(" ", "")) &&
                                                SMS.GeneralNumber(conflictContact[i].BusinessTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                                outlookContacts[n].BusinessTelephoneNumber.Replace(" ", "")) &&
                                                SMS.GeneralNumber(conflictContact[i].HomeTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                                outlookContacts[n].HomeTelephoneNumber.Replace(" ", "")) &&
                                                SMS.GeneralNumber(conflictContact[i].BusinessFaxNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                                outlookContacts[n].BusinessFaxNumber.Replace(" ", "")) &&
                                                SMS.GeneralNumber(conflictContact[i].Email1Address.Replace(" ", "")) == SMS.GeneralNumber(
                                                outlookContacts[n].Email1Address.Replace(" ", "")))
                                            {
                                                // For example, with two conflicts where only the
                                                // second has a different home number, the backward
                                                // walk removes the first and leaves one entry, so
                                                // the user is still asked about this contact.
                                                conflictContact.Remove(conflictContact[i]);
                                            }
                                        }

                                        // Only conflicts that differ in at least one compared
                                        // field reach the user's choice.
                                        if (conflictContact.Count > 0)
                                        {
                                            // userSolution holds an "always" answer given earlier
                                            // in this import. None, or any value not listed, falls
                                            // to default and shows the dialog again.
                                            switch (this.userSolution)
                                            {
                                                case UserConflictSolution.Add:
                                                    // Add keeps the existing entries and queues the new
                                                    // one, so after the write both the old and the new
                                                    // contact are present.
                                                    contactItems.Add(outlookContacts[n]);
                                                    break;
                                                case UserConflictSolution.Update:
                                                    // A remembered "Update" deletes only the first
                                                    // remaining conflict before the new entry is queued.
                                                    // Any other conflicting entries stay.
                                                    DeleteReplaced(conflictContact[0].OID);
                                                    contactItems.Add(outlookContacts[n]);
                                                    break;
                                                case UserConflictSolution.Jump:
                                                    // Jump skips the contact: nothing is queued or
                                                    // deleted, but it still counts toward the progress
                                                    // figures below.
                                                    break;
                                                default:
                                                    // The dialog appears only while no choice is
                                                    // remembered. Its AlwaysUserSolution replaces the
                                                    // remembered choice, and OnceUserSolution decides
                                                    // this entry alone.
                                                    ContactConflict coinflict = new ContactConflict(conflictContact, outlookContacts[n]);
                                                    // If the dialog is not closed with OK, nothing is
                                                    // added and the remembered choice stays as it was.
                                                    if (coinflict.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                    {
                                                        // The "always" answer is stored before the once-only
                                                        // answer is acted on. A None value here makes the
                                                        // next conflict in this import ask again.
                                                        this.userSolution = coinflict.AlwaysUserSolution;
                                                        // A OnceUserSolution outside the three handled
                                                        // values leaves the contact unqueued and deletes
                                                        // nothing.
                                                        switch (coinflict.OnceUserSolution)
                                                        {
                                                            case UserConflictSolution.Add:
                                                                contactItems.Add(outlookContacts[n]);
                                                                break;
                                                            case UserConflictSolution.Update:
                                                                // Replace needs a chosen destination; without one
                                                                // the new entry is neither added nor is anything
                                                                // deleted.
                                                                if (coinflict.DestinationContact != null)
                                                                {
                                                                    // The replaced entry is deleted at once, while the
                                                                    // new one only waits in the batch until the next
                                                                    // flush. Deletion and insertion therefore happen at
                                                                    // different times.
                                                                    DeleteReplaced(coinflict.DestinationContact.OID);
                                                                    contactItems.Add(outlookContacts[n]);
                                                                }
                                                                break;
                                                            case UserConflictSolution.Jump:
                                                                break;
                                                        }
                                                    }
                                                    // Close runs whether the dialog ended with OK or
                                                    // not.
                                                    coinflict.Close();
                                                    break;
                                            }
                                        }
                                    }
                                    // count covers every processed entry, including skipped and
                                    // duplicate ones, so the label reports progress through the
                                    // source rather than the number imported. For example, after
                                    // 12 of 25 entries the label receives 12 and 13.
                                    count++;
                                    lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt"),
                                        count, outlookContacts.Count - count);
                                    // DoEvents keeps the label repainting and lets a cancel click
                                    // set isCancelImport during the loop.
                                    System.Windows.Forms.Application.DoEvents();
                                    // Entries are written in batches of ten. Each batch moves the
                                    // bar by one step, matching the maximum set above.
                                    if (contactItems.Count >= 10)
                                    {
                                        // The batch goes to the same store whose cache was used
                                        // for the conflict lookup above.
                                        if (isLoadSim)
                                        {
                                            Contact.Add(contactItems);
                                        }
                                        else
                                        {
                                            WindowsComputer.ContactSIMCache.Instance.Add(contactItems);
                                        }
                                        // Clearing after the write lets the same list collect the
                                        // next batch.
                                        contactItems.Clear();
                                        // Value is raised only here and in the final flush. Full
                                        // batches can number at most Count / 10 and the remainder
                                        // adds one more, so Value never passes the maximum set
                                        // above.
                                        progressBar.Value++;
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                }

                                // After a cancel, entries still queued are not written. Batches
                                // already written stay on the target.
                                if (!isCancelImport && contactItems.Count > 0)
                                {
                                    if (isLoadSim)
                                    {
                                        // The remainder batch, fewer than ten entries, is written
                                        // to the same store as the full batches.
                                        Contact.Add(contactItems);
                                    }
                                    else
                                    {
                                        WindowsComputer.ContactSIMCache.Instance.Add(contactItems);
                                    }
                                    count += contactItems.Count;
                                    // This is the last step of the bar. For 25 contacts with no
                                    // skips it brings Value from 2 to 3.
                                    progressBar.Value++;
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                            // The bar is hidden both after a normal finish and after a cancel.
                            // Either way the method then returns true.
                            ShowProgressBar(false);
                        }
                        else
                        {
                            // When the client object cannot be created, the bar is hidden and
                            // false is returned without a message.
                            ShowProgressBar(false);
                            return false;
                        }
                    }
                    catch
                    {
                        // Any exception while reading or writing ends the import with a message.
                        // Batches written before the failure are kept.
                        System.Windows.Forms.MessageBox.Show(MyResource.GetString("Contact.Export.ErrorPrompt"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The progress bar is hidden on failure as well, so the form does not stay
                        // in its importing state.
                        ShowProgressBar(false);
                        return false;
                    }
                }
            }
            else
            {
                // Returns false without touching the progress bar when the mail client is not
                // available.
                System.Windows.Forms.MessageBox.Show(MyResource.GetString("Contact.Info.OutlookIsAvailable"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // No progress bar was shown on this path, so there is nothing to hide.
                return false;
            }
            // Reached after a completed, cancelled or empty import.
            return true;
        }

        /// <summary>
        /// Lets the user pick several files and dispatches each one by its extension, compared
        /// case-insensitively. Other extensions are ignored.
        /// </summary>
        private void ImportFactory()
        {
            // The using block disposes the dialog after its FileNames have been read and the
            // imports have run.
            using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Multiselect = true;
                // The filter text comes from resources, so the offered file types are set there,
                // not in code.
                openFileDialog.Filter = MyResource.GetString("Contact.AllFileFormat");
                // Collects vCard paths across the whole selection so that they can be handed over
                // together.
                List<string> vcfFileList = new List<string>();
                // If the dialog is cancelled, nothing is dispatched and the vCard list stays
                // empty.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    
                    // Files are imported one after another in the order the dialog returns them.
                    // Each importer shows its own progress and resets the remembered conflict
                    // choice, so an "always" answer does not carry over to the next file.
                    foreach (string fileName in openFileDialog.FileNames)
                    {
                        string type = Path.GetExtension(fileName);
                        // Upper-casing the extension lets ".xml", ".Xml" and ".XML" all match the
                        // same case.
                        switch (type.ToUpper())
                        {
                            case ".XML":
                                // The return value is not used. The XML importer reports its own
                                // failures with a message.
                                ImportXmlFile(fileName);
                                break;
                            case ".XLS":
                                // Only the .XLS extension reaches the spreadsheet importer. Any
                                // other spreadsheet extension falls to default and is ignored.
                                ImportExcel(fileName);
                                break;
                            case ".VCF":
                                // vCard files are collected and imported together in one call
                                // after all other selected files have been handled.
                                vcfFileList.Add(fileName);
                                break;
                            case ".CSV":
                                // ImportCSV returns nothing and reports failures only through its
                                // own message box.
                                ImportCSV(fileName);
                                break;
                            default:
                                // continue and break have the same effect here, because nothing
                                // follows the switch inside the loop.
                                continue;
                        }       
                    }
                }

                // This check sits outside the OK branch, but the list is empty when the dialog was
                // cancelled, so nothing runs then.
                if (vcfFileList.Count > 0)
                {
                    // All vCard paths go to one call, after every other selected file has been
                    // imported.
                    ImportFromvCard(vcfFileList);
                }
            }
        }

        /// <summary>
        /// Imports the rows of an XML file into the store chosen by isLoadSim. Returns false and
        /// shows a message when reading, mapping, photo decoding or writing throws. Returns true
        /// otherwise, including after a cancel.
        /// </summary>
        private bool ImportXmlFile(string filePath)
        {
            // XML is read into a DataTable. Each column name is either "<PIMPR_CONTACT id>_<text>"
            // or, when that column is absent, "<EContactField value>_<text>" for the same enum
            // name.
            this.userSolution = UserConflictSolution.None;
            // The using block disposes the table on every exit, including the catch.
            using (System.Data.DataTable tempTable = new System.Data.DataTable())
            {
                ShowProgressBar(true);
                try
                {
                    // ReadXml builds the columns from the file itself, so input that cannot be
                    // read as a table throws and reaches the catch.
                    tempTable.ReadXml(filePath);
                    // The map table decides which contact fields are read and under which column
                    // names.
                    WindowsComputer.ContactManager.MapTable mapList = WindowsComputer.ContactManager.GetMapTable();
                    // Same batching rule as the other imports: rows / 10 + 1 steps. For example, 7
                    // rows give 1 step.
                    this.progressBar.Maximum = tempTable.Rows.Count / 10 + 1;
                    int count = 0;
                    List<ContactItem> contactList = new List<ContactItem>();

                    foreach (System.Data.DataRow row in tempTable.Rows)
                    {
                        // The cancel flag is read once per row. It can only change while DoEvents
                        // runs further down.
                        if (isCancelImport)
                        {
                            break;
                        }
                        // A fresh contact is built for every row, so no field carries over from
                        // the previous row.
                        ContactItem newContact = new ContactItem();
                        for (int i = 0; i < mapList.Count; i++)
                        {
                            // For a hypothetical map entry with ID 5 and Text "Mobile", this key
                            // would be "5_Mobile".
                            string pimprKey = mapList[i].ID.ToString() + "_" + mapList[i].Text;
                            // The fallback runs only when the first form of the column is missing
                            // altogether, not when its cell is empty.
                            if (tempTable.Columns.Contains(pimprKey))
                            {
                                // Empty cells are not added, so such fields are left unset on the
                                // new contact.
                                if (row[pimprKey].ToString().Length > 0)
                                {
                                    newContact.AddItem((PIMPR_CONTACT)mapList[i].ID, row[pimprKey].ToString());
                                }
                            }
                            else
                            {
                                // The fallback maps the PIMPR_CONTACT name to the EContactField
                                // member of the same name. Enum.Parse throws if no such member
                                // exists, which fails the whole file.
                                string enumValue = Enum.GetName(typeof(PIMPR_CONTACT), mapList[i].ID);
                                int value = (int)Enum.Parse(typeof(EContactField), enumValue);
                                string memoryKey = value.ToString() + "_" + mapList[i].Text;
                                // The column test and the empty-cell test are combined here, so a
                                // missing fallback column just leaves the field unset.
                                if (tempTable.Columns.Contains(memoryKey) && row[memoryKey].ToString().Length > 0)
                                {
                                    // Both branches store the value under the PIMPR_CONTACT id, so
                                    // either column form fills the same contact field.
                                    newContact.AddItem((PIMPR_CONTACT)mapList[i].ID, row[memoryKey].ToString());
                                }
                            }
                        }


                        // Photo cells of ten characters or fewer are treated as having no picture.
                        // The rest are decoded from Base64 and stored as JPEG.
                        if (row["Photo"].ToString().Length > 10)
                        {
                            // The image is re-saved as JPEG before it is stored on the contact.
                            System.Drawing.Image photo = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(row["Photo"].ToString())));
                            // Invalid Base64 or image data throws in the decode before this check
                            // and ends the whole file in the catch. A table with no Photo column
                            // throws at the Photo cell for the same reason.
                            if (photo != null)
                            {
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    // Re-saving as JPEG stores every imported picture in one
                                    // format, whatever the source encoding was.
                                    photo.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    byte[] bTemp = stream.GetBuffer();
                                    newContact.Picture = bTemp;
                                }
                            }
                        }

                        List<ContactItem> conflictContact = null;
                        // From here to the batch write, conflict handling matches the Outlook
                        // import step for step. A change to these rules has to be made in all four
                        // importers to keep them consistent.
                        if (isLoadSim)
                        {
                            conflictContact = WindowsComputer.ContactCache.Instance.FindConflictContact(newContact);
                        }
                        else
                        {
                            conflictContact = WindowsComputer.ContactSIMCache.Instance.FindConflictContact(newContact);
                        }

                        if (conflictContact.Count == 0)
                        {
                            contactList.Add(newContact);
                        }
                        else
                        {
                            // The backward walk keeps indices valid while exact matches are
                            // removed.
                            for (int i = conflictContact.Count; --i >= 0; )
                            {
                                if (SMS.GeneralNumber(conflictContact[i].MobileTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                    newContact.MobileTelephoneNumber.Replace(" ", "")) &&
                                    SMS.GeneralNumber(conflictContact[i].BusinessTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                    newContact.BusinessTelephoneNumber.Replace(" ", "")) &&
                                    SMS.GeneralNumber(conflictContact[i].HomeTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                    newContact.HomeTelephoneNumber.Replace(" ", "")) &&
                                    SMS.GeneralNumber(conflictContact[i].BusinessFaxNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                    newContact.BusinessFaxNumber.Replace(" ", "")) &&
                                    SMS.GeneralNumber(conflictContact[i].Email1Address.Replace(" ", "")) == SMS.GeneralNumber(
                                    newContact.Email1Address.Replace(" ", "")))
                                {
                                    conflictContact.Remove(conflictContact[i]);
                                }
                            }

                            // If every conflict matched exactly, the row is silently skipped, as
                            // in the Outlook import.
                            if (conflictContact.Count > 0)
                            {
                                switch (this.userSolution)
                                {
                                    case UserConflictSolution.Add:
                                        contactList.Add(newContact);
                                        break;
                                    case UserConflictSolution.Update:
                                        // A remembered Update replaces only the first remaining
                                        // conflict. Any further conflicting entries stay in the
                                        // store.
                                        DeleteReplaced(conflictContact[0].OID);
                                        contactList.Add(newContact);
                                        break;
                                    case UserConflictSolution.Jump:
                                        break;
                                    default:
                                        // The dialog appears only while no choice is remembered
                                        // for this file.
                                        ContactConflict coinflict = new ContactConflict(conflictContact, newContact);
                                        if (coinflict.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            this.userSolution = coinflict.AlwaysUserSolution;
                                            switch (coinflict.OnceUserSolution)
                                            {
                                                case UserConflictSolution.Add:
                                                    contactList.Add(newContact);
                                                    break;
                                                case UserConflictSolution.Update:
                                                    // Without a chosen destination, the Update answer
                                                    // neither deletes nor queues anything.
                                                    if (coinflict.DestinationContact != null)
                                                    {
                                                        DeleteReplaced(coinflict.DestinationContact.OID);
                                                        contactList.Add(newContact);
                                                    }
                                                    break;
                                                case UserConflictSolution.Jump:
                                                    break;
                                            }
                                        }
                                        // The dialog is closed after either outcome.
                                        coinflict.Close();
                                        break;
                                }
                            }
                        }
                        // count includes skipped rows, so the label tracks rows read rather than
                        // contacts imported.
                        count++;
                        // For example, with 7 rows, after the third row the label receives 3 and
                        // 4.
                        lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt"),
                            count, tempTable.Rows.Count - count);
                        System.Windows.Forms.Application.DoEvents();
                        // Batches of ten keep each write small and let the bar move in the steps
                        // its maximum expects.
                        if (contactList.Count >= 10)
                        {
                            if (isLoadSim)
                            {
                                Contact.Add(contactList);
                            }
                            else
                            {
                                WindowsComputer.ContactSIMCache.Instance.Add(contactList);
                            }
                            contactList.Clear();
                            // The step is counted only after the batch was written, so a failed
                            // write does not move the bar.
                            progressBar.Value++;
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }

                    // Rows still queued when a cancel arrives are not written. Batches already
                    // flushed remain.
                    if (!isCancelImport && contactList.Count > 0)
                    {
                        if (isLoadSim)
                        {
                            Contact.Add(contactList);
                        }
                        else
                        {
                            WindowsComputer.ContactSIMCache.Instance.Add(contactList);
                        }
                        // count is not read after this point.
                        count += contactList.Count;
                        progressBar.Value++;
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // The bar is hidden on both normal completion and cancel.
                    ShowProgressBar(false);
                }
                catch
                {
                    // The format argument fills the file type into the shared import-failure text.
                    System.Windows.Forms.MessageBox.Show(string.Format(MyResource.GetString("Contact.Message.ImportFileFail"), "XML"),
                        Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ShowProgressBar(false);
                    // Batches written before the failure stay in the store.
                    return false;
                }
            }
            // Reached on success and after a cancel.
            return true;
        }

        /// <summary>
        /// Imports a comma-separated file into the store chosen by isLoadSim. The method returns
        /// nothing, so failures are visible only through the message box in the catch.
        /// </summary>
        private void ImportCSV(string fileName)
        {
            // Resetting here keeps an "always" answer from an earlier file out of this one.
            this.userSolution = UserConflictSolution.None;

            try
            {
                // rowCount comes from a full first pass over the file, before any contact is
                // built.
                int rowCount = 0;
                // The file is read with the GB2312 encoding. The first pass skips the header line
                // and counts the remaining lines, so rowCount excludes the header.
                using (StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("gb2312")))
                {
                    // The header line is discarded without any check of its contents.
                    reader.ReadLine();
                    while (!reader.EndOfStream)
                    {
                        reader.ReadLine();
                        // Every line after the header counts, blank ones included. A blank line
                        // later yields too few fields and fails the file.
                        rowCount++;
                    }
                }

                // For example, 34 data lines give a maximum of 4: three batches of ten and a final
                // batch of four.
                this.progressBar.Maximum = rowCount / 10 + 1;
                // A file that has only a header never shows the progress bar and imports nothing.
                if (rowCount > 0)
                {
                    // The bar appears only once data rows are known to exist.
                    ShowProgressBar(true);
                    // The file is opened a second time so that reading starts again from the top.
                    using (StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("gb2312")))
                    {
                        // Skipping the header again keeps this pass aligned with the count from
                        // the first pass.
                        reader.ReadLine();
                        int count = 0;
                        // contactList is the pending batch, flushed every ten entries.
                        List<ContactItem> contactList = new List<ContactItem>();
                        while (!reader.EndOfStream)
                        {
                            // Each record must fit on one line, because ReadLine ends a field at
                            // the line break even inside quotes.
                            string line = reader.ReadLine();
                            // Fields are split on the commas outside quotes; a quoted field loses
                            // its quotes and its doubled quotes become one. Column j is taken
                            // positionally as mapList[j], so each line needs at least
                            // mapList.Count fields, or the indexer throws and the file fails.
                            string[] lineArray = System.Text.RegularExpressions.Regex.Split(line, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                            // For example, the line x,"a, ""b""",y splits into x, "a, ""b""" and
                            // y, and the middle field becomes a, "b".
                            for (int k = 0; k < lineArray.Length; k++)
                            {
                                // The length test keeps a lone quote character from being treated
                                // as an empty quoted field.
                                if (lineArray[k].Length > 1 && lineArray[k].StartsWith("\"") && lineArray[k].EndsWith("\""))
                                {
                                    lineArray[k] = lineArray[k].Substring(1, lineArray[k].Length - 2).Replace("\"\"", "\"");
                                }
                            }

                            // The line is already consumed when a cancel stops the loop here, but
                            // it is not imported.
                            if (isCancelImport)
                            {
                                break;
                            }
                            
                            // The map is fetched again for every line. Its order must match the
                            // column order written to the file.
                            WindowsComputer.ContactManager.MapTable mapList = WindowsComputer.ContactManager.GetMapTable();
                            // A new contact per line keeps fields from the previous line out of
                            // this one.
                            ContactItem newContact = new ContactItem();
                            
                            int j;
                            // Unlike the XML and Excel imports, every mapped field is added here,
                            // even when its text is empty.
                            for (j = 0; j < mapList.Count; ++j)
                            {
                                // The cast relies on each map ID being a PIMPR_CONTACT value, as
                                // the XML import also assumes.
                                newContact.AddItem((PIMPR_CONTACT)mapList[j].ID, lineArray[j]);
                            }

                            // The last field on the line is read as a Base64 photo. An empty last
                            // field means no picture.
                            if (!string.IsNullOrEmpty(lineArray[lineArray.Length - 1]))
                            {
                                // Invalid Base64 or image bytes throw here and end the whole file
                                // in the catch.
                                System.Drawing.Image photo = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(lineArray[lineArray.Length - 1])));
                                if (photo != null)
                                {
                                    using (MemoryStream stream = new MemoryStream())
                                    {
                                        photo.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        byte[] bTemp = stream.GetBuffer();
                                        // An empty buffer leaves the contact without a picture.
                                        if (bTemp.Length > 0)
                                        {
                                            newContact.Picture = bTemp;
                                        }
                                    }
                                }
                            }

                            List<ContactItem> conflictContact = null;
                            // The lookup store follows isLoadSim in the same way as the batch
                            // writes further down.
                            if (isLoadSim)
                            {
                                conflictContact = WindowsComputer.ContactCache.Instance.FindConflictContact(newContact);
                            }
                            else
                            {
                                conflictContact = WindowsComputer.ContactSIMCache.Instance.FindConflictContact(newContact);
                            }

                            if (conflictContact.Count == 0)
                            {
                                contactList.Add(newContact);
                            }
                            else
                            {
                                // Conflicts that match on all five normalised fields are dropped,
                                // so a line that duplicates an existing entry is skipped without a
                                // prompt.
                                for (int i = conflictContact.Count; --i >= 0; )
                                {
                                    if (SMS.GeneralNumber(conflictContact[i].MobileTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                        newContact.MobileTelephoneNumber.Replace(" ", "")) &&
                                        SMS.GeneralNumber(conflictContact[i].BusinessTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                        newContact.BusinessTelephoneNumber.Replace(" ", "")) &&
                                        SMS.GeneralNumber(conflictContact[i].HomeTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                        newContact.HomeTelephoneNumber.Replace(" ", "")) &&
                                        SMS.GeneralNumber(conflictContact[i].BusinessFaxNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                        newContact.BusinessFaxNumber.Replace(" ", "")) &&
                                        SMS.GeneralNumber(conflictContact[i].Email1Address.Replace(" ", "")) == SMS.GeneralNumber(
                                        newContact.Email1Address.Replace(" ", "")))
                                    {
                                        conflictContact.Remove(conflictContact[i]);
                                    }
                                }

                                // Only conflicts that differ in at least one compared field lead
                                // to a decision.
                                if (conflictContact.Count > 0)
                                {
                                    switch (this.userSolution)
                                    {
                                        case UserConflictSolution.Add:
                                            contactList.Add(newContact);
                                            break;
                                        case UserConflictSolution.Update:
                                            // The remembered Update deletes only the first
                                            // remaining conflict before queueing.
                                            DeleteReplaced(conflictContact[0].OID);
                                            contactList.Add(newContact);
                                            break;
                                        case UserConflictSolution.Jump:
                                            break;
                                        default:
                                            // The dialog is shown only while no choice is
                                            // remembered for this file.
                                            ContactConflict coinflict = new ContactConflict(conflictContact, newContact);
                                            if (coinflict.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                            {
                                                // The stored "always" answer decides every later
                                                // conflict in this file without a dialog.
                                                this.userSolution = coinflict.AlwaysUserSolution;
                                                switch (coinflict.OnceUserSolution)
                                                {
                                                    case UserConflictSolution.Add:
                                                        contactList.Add(newContact);
                                                        break;
                                                    case UserConflictSolution.Update:
                                                        // A Replace answer without a destination skips the
                                                        // line.
                                                        if (coinflict.DestinationContact != null)
                                                        {
                                                            DeleteReplaced(coinflict.DestinationContact.OID);
                                                            contactList.Add(newContact);
                                                        }
                                                        break;
                                                    case UserConflictSolution.Jump:
                                                        break;
                                                }
                                            }
                                            // Close runs whether or not the dialog returned OK.
                                            coinflict.Close();
                                            break;
                                    }
                                }
                            }
                            // Lines that were skipped or decided against still count here.
                            count++;
                            // For example, with rowCount 34, after ten lines the label receives 10
                            // and 24.
                            lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt"),
                                count, rowCount - count);
                            // The pumped messages let a cancel click set isCancelImport before the
                            // next line is read.
                            Application.DoEvents();
                            // Flushing at ten keeps the bar's steps in line with its maximum of
                            // rowCount / 10 + 1.
                            if (contactList.Count >= 10)
                            {
                                if (isLoadSim)
                                {
                                    Contact.Add(contactList);
                                }
                                else
                                {
                                    WindowsComputer.ContactSIMCache.Instance.Add(contactList);
                                }
                                contactList.Clear();
                                progressBar.Value++;
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }

                        // After a cancel, queued lines are dropped and earlier batches stay in the
                        // store.
                        if (!isCancelImport && contactList.Count > 0)
                        {
                            if (isLoadSim)
                            {
                                Contact.Add(contactList);
                            }
                            else
                            {
                                WindowsComputer.ContactSIMCache.Instance.Add(contactList);
                            }
                            // count is not read again after this addition.
                            count += contactList.Count;
                            progressBar.Value++;
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }

                    // The bar is hidden only when data rows existed, because only then was it
                    // shown.
                    ShowProgressBar(false);                    
                }
            }
            catch (Exception)
            {
                // Any failure, including a bad encoding, short line or bad photo data, shows a
                // single open-error message. Batches already written are kept.
                MessageBox.Show(MyResource.GetString("Contact.Import.OpenError"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
            }
        }

        /// <summary>
        /// Imports the data rows of a spreadsheet into the store chosen by isLoadSim. Returns false
        /// when the file cannot be opened, when the row count is not positive, or when any step
        /// throws. Returns true otherwise, including after a cancel.
        /// </summary>
        private bool ImportExcel(string filePath)
        {
            // Each spreadsheet starts without a remembered conflict choice.
            this.userSolution = UserConflictSolution.None;

            // The using block disposes the spreadsheet tool on every exit path.
            using (selmevio.ndiPhone.ExcelTool excelOpear = new selmevio.ndiPhone.ExcelTool())
            {
                ShowProgressBar(true);
                lblProgressPrompt.Text = MyResource.GetString("Contact.Export.ExcelConPrompt");
                // Pumping messages lets the prompt appear before the file is opened.
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    // Excel rows and cells are 1-based here. Row 1 is the header, data starts at
                    // row 2, and mapped field j is read from column j + 1.
                    excelOpear.CreateSheet();
                    // A failed open hides the bar and returns false without a message.
                    if (excelOpear.Open(filePath))
                    {
                        // Column order in the sheet must follow this map, because field j is read
                        // from column j + 1.
                        WindowsComputer.ContactManager.MapTable mapList = WindowsComputer.ContactManager.GetMapTable();
                        int RowCount = excelOpear.GetCount();
                        // Data rows are taken as RowCount - 1 here. For example, RowCount 26 gives
                        // (25 / 10) + 1 = 3 steps.
                        this.progressBar.Maximum = (RowCount - 1) / 10 + 1;
                        // A RowCount of 1 passes this check, but the loop below runs no
                        // iterations, so the bar is only shown and hidden.
                        if (RowCount > 0)
                        {
                            int count = 0;
                            List<ContactItem> contactList = new List<ContactItem>();
                            // Rows 2 to RowCount, the last used row, are imported.
                            for (int i = 2; i <= RowCount; i++)
                            {
                                // The cancel flag is checked once per row, before the row is read.
                                if (isCancelImport)
                                {
                                    break;
                                }
                                // A fresh contact is built for each row.
                                ContactItem newContact = new ContactItem();
                                for (int j = 0; j < mapList.Count; j++)
                                {
                                    // A null or empty cell leaves that field unset, as in the XML
                                    // import.
                                    if (excelOpear.GetCell(i, j + 1) != null && excelOpear.GetCell(i, j+1).Length > 0)
                                    {
                                        // The map's ID is cast to PIMPR_CONTACT, the same field
                                        // keys the other importers use.
                                        newContact.AddItem((PIMPR_CONTACT)mapList[j].ID, excelOpear.GetCell(i, j + 1));
                                    }
                                }

                                // The column just after the last mapped field holds an optional
                                // Base64 photo.
                                if (excelOpear.GetCell(i, mapList.Count + 1) != null && excelOpear.GetCell(i, mapList.Count + 1).Length > 0)
                                {
                                    // Invalid Base64 or image data throws here and ends the import
                                    // through the catch.
                                    System.Drawing.Image photo = System.Drawing.Image.FromStream(
                                        new MemoryStream(Convert.FromBase64String(excelOpear.GetCell(i, mapList.Count + 1).ToString())));
                                    if (photo != null)
                                    {
                                        using (MemoryStream stream = new MemoryStream())
                                        {
                                            photo.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                                            byte[] bTemp = stream.GetBuffer();
                                            // An empty re-encoded buffer leaves the contact
                                            // without a picture.
                                            if (bTemp.Length > 0)
                                            {
                                                newContact.Picture = bTemp;
                                            }
                                        }
                                    }
                                }

                                List<ContactItem> conflictContact = null;
                                // The lookup store follows isLoadSim, matching where the batch is
                                // written below.
                                if (isLoadSim)
                                {
                                    conflictContact = WindowsComputer.ContactCache.Instance.FindConflictContact(newContact);
                                }
                                else
                                {
                                    conflictContact = WindowsComputer.ContactSIMCache.Instance.FindConflictContact(newContact);
                                }

                                // With no conflicts the contact is queued straight away.
                                if (conflictContact.Count == 0)
                                {
                                    contactList.Add(newContact);                                   
                                }
                                else
                                {
                                    // The name j can be reused here because the loop variable of
                                    // the field loop is out of scope by now.
                                    for (int j = conflictContact.Count; --j >= 0; )
                                    {
                                        if (SMS.GeneralNumber(conflictContact[j].MobileTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                            newContact.MobileTelephoneNumber.Replace(" ", "")) &&
                                            SMS.GeneralNumber(conflictContact[j].BusinessTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                            newContact.BusinessTelephoneNumber.Replace(" ", "")) &&
                                            SMS.GeneralNumber(conflictContact[j].HomeTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                            newContact.HomeTelephoneNumber.Replace(" ", "")) &&
                                            SMS.GeneralNumber(conflictContact[j].BusinessFaxNumber.Replace(" ", "")) == SMS.GeneralNumber(
                                            newContact.BusinessFaxNumber.Replace(" ", "")) &&
                                            SMS.GeneralNumber(conflictContact[j].Email1Address.Replace(" ", "")) == SMS.GeneralNumber(
                                            newContact.Email1Address.Replace(" ", "")))
                                        {
                                            conflictContact.Remove(conflictContact[j]);
                                        }
                                    }

                                    // Only conflicts that differ in at least one compared field
                                    // lead to a decision.
                                    if (conflictContact.Count > 0)
                                    {
                                        switch (this.userSolution)
                                        {
                                            case UserConflictSolution.Add:
                                                contactList.Add(newContact);
                                                break;
                                            case UserConflictSolution.Update:
                                                // The remembered Update replaces only the first
                                                // remaining conflict.
                                                DeleteReplaced(conflictContact[0].OID);
                                                contactList.Add(newContact);
                                                break;
                                            case UserConflictSolution.Jump:
                                                break;
                                            default:
                                                // The dialog is shown only while no choice is
                                                // remembered for this sheet.
                                                ContactConflict coinflict = new ContactConflict(conflictContact, newContact);
                                                if (coinflict.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                {
                                                    // The "always" answer replaces the remembered choice
                                                    // for the rest of this sheet.
                                                    this.userSolution = coinflict.AlwaysUserSolution;
                                                    switch (coinflict.OnceUserSolution)
                                                    {
                                                        case UserConflictSolution.Add:
                                                            contactList.Add(newContact);
                                                            break;
                                                        case UserConflictSolution.Update:
                                                            // Without a chosen destination, an Update answer
                                                            // neither deletes nor queues.
                                                            if (coinflict.DestinationContact != null)
                                                            {
                                                                DeleteReplaced(coinflict.DestinationContact.OID);
                                                                contactList.Add(newContact);
                                                            }
                                                            break;
                                                        case UserConflictSolution.Jump:
                                                            break;
                                                    }
                                                }
                                                // The dialog is closed whether or not OK was
                                                // pressed.
                                                coinflict.Close();
                                                break;
                                        }
                                    }
                                }
                                // count includes skipped rows, so it tracks rows read.
                                count++;
                                // The remaining figure is RowCount - 2 - count. For example, with
                                // RowCount 26 the first data row gives 1 and 23.
                                lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt"),
                                    count, RowCount - 2 - count);
                                // The pumped messages let a cancel click take effect before the
                                // next row.
                                Application.DoEvents();
                                // Batches of ten keep each write small and advance the bar by one
                                // step each.
                                if (contactList.Count >= 10)
                                {   
                                    if (isLoadSim)
                                    {
                                        Contact.Add(contactList);
                                    }
                                    else
                                    {
                                        WindowsComputer.ContactSIMCache.Instance.Add(contactList);
                                    }
                                    contactList.Clear();
                                    progressBar.Value++;
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }

                            // Queued rows are dropped after a cancel, and earlier batches stay.
                            if (!isCancelImport && contactList.Count > 0)
                            {
                                if (isLoadSim)
                                {
                                    Contact.Add(contactList);
                                }
                                else
                                {
                                    WindowsComputer.ContactSIMCache.Instance.Add(contactList);
                                }
                                // count is not read again after this addition.
                                count += contactList.Count;
                                progressBar.Value++;
                                System.Windows.Forms.Application.DoEvents();
                            }

                            // The bar is hidden after a normal finish or a cancel.
                            ShowProgressBar(false);  
                        }
                        else
                        {
                            // A non-positive row count is treated as a failed import.
                            ShowProgressBar(false);
                            return false;
                        }
                    }
                    else
                    {
                        // This branch handles a file that could not be opened.
                        ShowProgressBar(false);
                        return false;
                    }
                }
                catch
                {
                    // The message text is formatted from the literal key string, not looked up
                    // through MyResource.
                    System.Windows.Forms.MessageBox.Show(string.Format("Contact.Message.ImportExcelFail", "Excel"),
                        Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ShowProgressBar(false);
                    // Batches written before the failure remain in the store.
                    return false;
                }
            }

            // Reached after a completed or cancelled import.
            return true;
        }

        #endregion
    #endregion
    }
}
