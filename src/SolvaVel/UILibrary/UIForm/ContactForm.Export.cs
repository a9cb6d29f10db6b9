/*
 * Exports the contacts shown in lvwList to a CSV, Excel or XML file, to one vCard file per
 * contact, or into Outlook, and hands the import button and menus to the import routines. Each
 * export uses the selected list items, or every item after a yes/no confirmation when nothing is
 * selected. Each item's contact is found through the integer in its Tag: in ContactCache when
 * isLoadSim is true, otherwise in ContactSIMCache, where the entry is converted to a ContactItem.
 * The tabular exports take their columns from ContactManager.GetMapTable and add a Photo column
 * that holds the picture as Base64. Long exports show the form's progress bar and label, and call
 * Application.DoEvents so the form repaints while the loop runs on the UI thread.
 */
#region Using directives

using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using PriviZo.Windows.Controls;
using WindowsMobile;
using WindowsComputer;
using selmevio.ndWin32;
using selmevio.ndiPhone;
using SolvaVel.UILibrary.CustomControl;

#endregion

namespace SolvaVel.UILibrary.UIForm
{
    public partial class ContactForm : GuiBaseForm
    {
        #region    导出菜单事件处理
        /// <summary>
        /// Writes vCards into a folder the user picks. With a selection, only the selected rows are
        /// exported. Without one, the user must first confirm exporting all rows. Declining the
        /// confirmation or cancelling the folder dialog writes nothing.
        /// </summary>
        private void mnuExportvCard_Click(object sender, EventArgs e)
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                FolderBrowserDialog foldDialog = new FolderBrowserDialog();
                if (foldDialog.ShowDialog() == DialogResult.OK)
                {
                    ExportToVcard(foldDialog.SelectedPath, false);
                }
            }
            else
            {
                string strMessage = "";
                // The prompt resource is chosen by isLoadSim, the same flag that decides which
                // cache the export reads contacts from.
                if (!isLoadSim)
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllSimInfomation"));
                }
                else
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllInfomation"));
                }
                DialogResult result = MessageBox.Show(strMessage, Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    FolderBrowserDialog foldDialog = new FolderBrowserDialog();
                    if (foldDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Passing true makes ExportToVcard walk lvwList.Items instead of the
                        // selection, which is empty here.
                        ExportToVcard(foldDialog.SelectedPath, true);
                    }
                }
            }
        }
        private void mnuExportToCSV_Click(object sender, EventArgs e)
        {
            ExportToCSV();
        }

        /// <summary>
        /// The Export button produces the XML file, not CSV.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportToXmlFile();
        }

        /// <summary>
        /// Builds the CSV text row by row through a StreamWriter. It returns false when the user
        /// declines the confirmation or cancels the save dialog, and true once the writing block
        /// has run.
        /// </summary>
        private bool ExportToCSV()
        {
            ICollection collection = null;
            string strMessage = "";
            if (lvwList.SelectedItems.Count == 0)
            {
                if (!isLoadSim)
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllSimInfomation"));
                }
                else
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllInfomation"));
                }
                DialogResult result = MessageBox.Show(strMessage, Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return false;
                }

                // With nothing selected, every list item is exported. Otherwise only the selected
                // items are.
                collection = lvwList.Items;
            }
            else
            {
                collection = lvwList.SelectedItems;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = MyResource.GetString("Contact.Backup.CSVFilter");
            // The suggested file name carries the current date in year-month-day form.
            saveFileDialog1.FileName = "Contact" + DateTime.Now.ToString("yyyy-MM-dd") + ".csv";

            List<ContactItem> contacts = new List<ContactItem>();

            string strPath = string.Empty;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = saveFileDialog1.FileName;
            }
            
            // The dialog is disposed as soon as the path is read. An empty strPath after this
            // point means the dialog was cancelled.
            saveFileDialog1.Dispose();

            if (strPath.Length > 0)
            {
                try
                {
                    // An existing file is deleted first, and a failed delete is ignored. The
                    // StreamWriter below opens with append set to false, so it replaces the file's
                    // contents either way.
                    if (File.Exists(strPath))
                    {
                        File.Delete(strPath);
                    }
                }
                catch
                {}

                // Calling DoEvents around showing the progress bar lets the form paint it before
                // the loop keeps the UI thread busy.
                Application.DoEvents();
                this.ShowProgressBar(true);
                this.lblProgressPrompt.Text = (MyResource.GetString("Contact.Export.CSVConPrompt"));
                Application.DoEvents();

                // The file is written in the GB2312 code page rather than UTF-8, so whatever reads
                // it must decode with that encoding.
                using (StreamWriter sw = new StreamWriter(strPath, false, Encoding.GetEncoding("gb2312")))
                {
                    try
                    {
                        //取得mapping table，构建csv的文件 
                        string strRowContent = "";
                        int iCount = collection.Count;

                        // The header row is each mapped field's Text followed by a comma, then
                        // "Photo,". For example, fields Name and Phone give "Name,Phone,Photo,".
                        // Header names are not quoted.
                        MapTable mapTable = ContactManager.GetMapTable();
                        for (int iCol = 0; iCol < mapTable.Count; iCol++)
                        {
                            string proname = mapTable[iCol].Text;
                            strRowContent += mapTable[iCol].Text;
                            strRowContent += ",";
                        }
                        strRowContent += "Photo";
                        strRowContent += ",";
                        sw.WriteLine(strRowContent);
                        int iRow = 2;
                        // The progress bar's maximum is the number of list items, and its Value
                        // advances by one per item.
                        this.progressBar.Maximum = collection.Count;
                        foreach (ListViewItem item in collection)
                        {
                            strRowContent = "";
                            string strValue = "";
                            // The prompt shows the current position and how many remain, counting
                            // the current one. With 10 items, the first pass shows 1 and 10 and
                            // the last shows 10 and 1.
                            this.lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Export.ProgressPrompt"), this.progressBar.Value + 1, this.progressBar.Maximum - this.progressBar.Value);
                            Application.DoEvents();
                            ContactItem contact = null;
                            // The Tag is the contact's index in the cache chosen by isLoadSim. SIM
                            // entries are converted to ContactItem so the same field code below
                            // serves both sources.
                            if (isLoadSim)
                            {
                                contact = ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                            }
                            else
                            {
                                ContactSIMItem contactSim = ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                contact = contactSim.ToContactItem();
                            }
                            if (contact != null)
                            {
                                // Every map entry writes one field followed by a comma, in header
                                // order, so the columns line up with the header even when a value
                                // is empty.
                                for (int iCol = 0; iCol < mapTable.Count; iCol++)
                                {
                                    string strName = mapTable[iCol].Text;
                                    string strContent = "";
                                    strContent = contact.GetItem((PIMPR_CONTACT)mapTable[iCol].ID);
                                    // A value holding a comma, quote or line break is quoted, its
                                    // quotes doubled, so it stays one field.
                                    if (strContent.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                                    {
                                        // Examples: a,b is written as "a,b", and say "hi" is
                                        // written as "say ""hi""".
                                        strContent = "\"" + strContent.Replace("\"", "\"\"") + "\"";
                                    }
                                    // Each doubled single quote is collapsed to one, so O''Neil is
                                    // written as O'Neil.
                                    strValue = strValue + strContent.ToString().Replace("''", "'") + ",";
                                }
                            }
                            // The photo goes into the last column as Base64 with no trailing
                            // comma. A contact without a photo ends its row with the comma after
                            // its last field, so rows look like "Ann,555,<Base64>" or "Ann,555,".
                            if (contact.Picture != null && contact.Picture.Length > 0)
                            {
                                using (MemoryStream stream = new System.IO.MemoryStream(contact.Picture))
                                {
                                    strValue = strValue + Convert.ToBase64String(stream.ToArray()).Replace("''", "'");
                                }
                            }
                            strRowContent += strValue;
                            sw.WriteLine(strRowContent);
                            iRow++;

                            this.progressBar.Value += 1;
                            Application.DoEvents();
                        }
                    }
                    catch { }
                    // The progress bar is hidden before the using block disposes the writer and
                    // closes the file.
                    this.ShowProgressBar(false);
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills a sheet through ExcelTool with headers in row 1 and one contact per row from row
        /// 2, using 1-based column numbers. A failure to create the sheet or to save is turned into
        /// an exception. The catch then hides the progress bar, shows a failure message and returns
        /// false.
        /// </summary>
        private bool ExportToExcel()
        {
            ICollection collection = null;
            string strMessage = "";
            if (lvwList.SelectedItems.Count == 0)
            {
                if (!this.isLoadSim)
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllSimInfomation"));
                }
                else
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllInfomation"));
                }
                DialogResult result = MessageBox.Show(strMessage, Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return false;
                }

                collection = this.lvwList.Items;
            }
            else
            {
                collection = this.lvwList.SelectedItems;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = MyResource.GetString("Contact.Backup.ExcelFilter");
            saveFileDialog1.FileName = "Contact" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls";

            List<ContactItem> contacts = new List<ContactItem>();

            string strPath = string.Empty;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = saveFileDialog1.FileName;
            }
            saveFileDialog1.Dispose();
            if (strPath.Length > 0)
            {
                try
                {
                    if (File.Exists(strPath))
                    {
                        File.Delete(strPath);
                    }
                }
                catch
                { }

                Application.DoEvents();
                this.ShowProgressBar(true);
                this.lblProgressPrompt.Text = (MyResource.GetString("Contact.Export.ExcelConPrompt"));
                Application.DoEvents();

                // The using block disposes ExcelTool on every path, including the failure path
                // through the catch.
                using (ExcelTool etool = new ExcelTool())
                {
                    try
                    {
                        // When CreateSheet returns false, the throw sends control to the same
                        // catch as a failed save, so the user sees one failure message for both.
                        if (etool.CreateSheet())
                        {
                            int iCount = collection.Count;   //数据量
                            MapTable mapTable = ContactManager.GetMapTable();
                            for (int iCol = 0; iCol < mapTable.Count; iCol++)
                            {
                                string proname = mapTable[iCol].Text;
                                etool.SetCell(1, iCol + 1, proname);
                                // Each mapped column is given the text format "@" from the header
                                // down to row iCount+1, so Excel keeps values such as phone
                                // numbers with leading zeros as typed. For example, 5 contacts
                                // cover rows 1 to 6.
                                etool.SetCellsNumberFormatLocal(1, iCol + 1, iCount + 1, iCol + 1, "@");
                            }
                            // The Photo header goes in the column just after the last mapped
                            // field, column mapTable.Count+1.
                            etool.SetCell(1, mapTable.Count + 1, "Photo");
                            etool.SetCellsNumberFormatLocal(1, mapTable.Count + 2, iCount + 2, mapTable.Count + 2, "@");
                            int iRow = 2;
                            this.progressBar.Maximum = collection.Count;
                            foreach (ListViewItem item in collection)
                            {
                                // With 10 items, the first pass shows 1 and 9, so the second
                                // number excludes the current item.
                                this.lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Export.ProgressPrompt"), this.progressBar.Value + 1, this.progressBar.Maximum - this.progressBar.Value - 1);
                                Application.DoEvents();
                                ContactItem contact = null;
                                if (isLoadSim)
                                {
                                    contact = ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                }
                                else
                                {
                                    ContactSIMItem contactSim = ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                    contact = contactSim.ToContactItem();
                                }
                                if (contact != null)
                                {
                                    for (int iCol = 0; iCol < mapTable.Count; iCol++)
                                    {
                                        // Only fields present in the contact's InternalHashTable
                                        // are written. Missing fields leave the cell blank instead
                                        // of receiving an empty string.
                                        if (contact.InternalHashTable.Contains((WindowsMobile.PIMPR_CONTACT)mapTable[iCol].ID))
                                        {
                                            string strName = mapTable[iCol].ID.ToString() + "_" + mapTable[iCol].Text;
                                            string strContent = "";
                                            if (strName.Length > 0)
                                            {
                                                strContent = contact.GetItem((PIMPR_CONTACT)mapTable[iCol].ID);
                                            }

                                            // Column iCol+1 matches the header column set for the
                                            // same map entry.
                                            etool.SetCell(iRow, iCol + 1, strContent);
                                        }
                                    }
                                }
                                if (contact.Picture != null && contact.Picture.Length > 0)
                                {
                                    using (MemoryStream stream = new MemoryStream(contact.Picture))
                                    {
                                        etool.SetCell(iRow, mapTable.Count + 1, Convert.ToBase64String(stream.ToArray()));
                                    }
                                }
                                // iRow advances for every list item, so sheet rows follow list
                                // order.
                                iRow++;

                                this.progressBar.Value += 1;
                                Application.DoEvents();
                            }
                            // Save writes the workbook to strPath. A false result is thrown to the
                            // catch like any other failure.
                            if (etool.Save(strPath))
                            {
                                this.ShowProgressBar(false);
                                return true;
                            }
                            else
                            {
                                throw (new Exception());
                            }
                        }
                        else
                        {
                            throw (new Exception());
                        }
                    }
                    catch
                    {
                        this.ShowProgressBar(false);
                        MessageBox.Show(MyResource.GetString("Contact.Message.ExportExcelFail"));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Collects the contacts into a DataTable named Contact, with one string column per mapped
        /// field plus Photo, and writes it as XML with an embedded schema. It returns false when
        /// the user declines the confirmation or when building or writing fails.
        /// </summary>
        private bool ExportToXmlFile()
        {
            ICollection collection = null;
            string strMessage = "";
            if (lvwList.SelectedItems.Count == 0)
            {
                if (!isLoadSim)
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllSimInfomation"));
                }
                else
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllInfomation"));
                }
                DialogResult result = MessageBox.Show(strMessage, Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return false;
                }

                collection = lvwList.Items;
            }
            else
            {
                collection = lvwList.SelectedItems;
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = MyResource.GetString("Contact.Backup.XMLFilter");
            saveFileDialog1.FileName = "Contact" + DateTime.Now.ToString("yyyy-MM-dd") + ".XML";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.ShowProgressBar(true);
                //创建表
                using (DataTable table = new DataTable())
                {
                    // DataTable.WriteXml needs a named table, and the name becomes the element
                    // wrapping each row in the output.
                    table.TableName = "Contact";
                    try
                    {
                        //创建列
                        MapTable mapTable = ContactManager.GetMapTable();
                        for (int iCol = 0; iCol < mapTable.Count; iCol++)
                        {
                            DataColumn column = new DataColumn();
                            // The column name joins ID and Text with an underscore; for example,
                            // ID 12 with Text Mobile gives "12_Mobile". The same string is rebuilt
                            // when the rows are filled.
                            column.ColumnName = mapTable[iCol].ID.ToString() + "_" + mapTable[iCol].Text;
                            // Every column, including Photo, holds strings, so the embedded schema
                            // types all values as strings.
                            column.DataType = System.Type.GetType("System.String");
                            table.Columns.Add(column);
                        }
                        DataColumn columnPhoto = new DataColumn();
                        columnPhoto.ColumnName = "Photo";
                        columnPhoto.DataType = System.Type.GetType("System.String");
                        table.Columns.Add(columnPhoto);

                        //向表中插入行
                        int iCount = 1;
                        this.progressBar.Maximum = collection.Count;
                        foreach (ListViewItem item in collection)
                        {
                            // iCount is 1-based, so with 10 items the first pass shows 1 and 9.
                            this.lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Export.ProgressPrompt"), iCount, this.progressBar.Maximum - iCount);
                            Application.DoEvents();
                            ContactItem contact = null;
                            if (isLoadSim)
                            {
                                contact = ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                            }
                            else
                            {
                                ContactSIMItem contactSim = ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                contact = contactSim.ToContactItem();
                            }
                            // A null contact adds no row, but iCount and the progress bar still
                            // advance.
                            if (contact != null)
                            {
                                DataRow dr = table.NewRow();
                                for (int iCol = 0; iCol < mapTable.Count; iCol++)
                                {
                                    // Fields missing from the contact stay DBNull, and WriteXml
                                    // leaves their elements out of that row.
                                    if (contact.InternalHashTable.Contains((WindowsMobile.PIMPR_CONTACT)mapTable[iCol].ID))
                                    {
                                        // The name must be built exactly as when the column was
                                        // created, or the DataRow indexer cannot find the column.
                                        string strName = mapTable[iCol].ID.ToString() + "_" + mapTable[iCol].Text;
                                        if (strName.Length > 0)
                                        {
                                            dr[strName] = contact.GetItem((PIMPR_CONTACT)mapTable[iCol].ID);
                                        }
                                    }
                                }
                                // The picture bytes are stored as a Base64 string in the Photo
                                // column.
                                if (contact.Picture != null && contact.Picture.Length > 0 &&
                                   contact.Picture.Length > 0)
                                {
                                    using (MemoryStream stream = new MemoryStream(contact.Picture))
                                    {
                                        dr["Photo"] = Convert.ToBase64String(stream.ToArray());
                                    }
                                }

                                table.Rows.Add(dr);
                            }
                            iCount++;

                            this.progressBar.Value += 1;
                            Application.DoEvents();
                        }

                        // WriteSchema puts the table schema ahead of the rows, so
                        // DataTable.ReadXml can rebuild the columns and their types when the file
                        // is loaded back.
                        table.WriteXml(saveFileDialog1.FileName, XmlWriteMode.WriteSchema);
                        this.ShowProgressBar(false);
                    }
                    catch
                    {
                        // Any failure while building the table or writing the file shows a generic
                        // error prompt, hides the progress bar and returns false.
                        MessageBox.Show(MyResource.GetString("Contact.Export.ErrorPrompt"),
                            Resource.GetInstance().GetString("Common.Message.Info"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ShowProgressBar(false);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes one .vcf file per contact into strPath. saveAll chooses between all list items
        /// and the selection. A new vCardTool is built for each contact, so no field carries over
        /// from the previous card.
        /// </summary>
        private void ExportToVcard(string strPath, bool saveAll)
        {
            ICollection collection = null;
            if (saveAll)
            {
                collection = lvwList.Items;
            }
            else
            {
                collection = lvwList.SelectedItems;
            }
            foreach (ListViewItem item in collection)
            {
                vCardTool vardTool = new vCardTool();
                ContactItem contact = null;
                if (isLoadSim)
                {
                    contact = ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                }
                else
                {
                    ContactSIMItem contactSim = ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                    contact = contactSim.ToContactItem();
                }
                // The structured name uses only LastName and FirstName, with its other three parts
                // empty. FileAs serves as the formatted name and also as the file name below.
                Name name = new Name(contact.LastName, contact.FirstName, string.Empty, string.Empty, string.Empty);
                vardTool.Name = name;
                vardTool.FormattedName = contact.FileAs;
                // The organization value is company, department and office location joined by
                // semicolons, for example Co;Sales;Floor 2. It is set only when a company name is
                // present.
                if (contact.CompanyName.Length > 0)
                {
                    vardTool.Organization = contact.CompanyName + ";" + contact.DepartMent + ";" + contact.OfficeLocation;
                }
                if (contact.JobTitle.Length > 0)
                    vardTool.Title = contact.JobTitle;
                if (contact.WebPage.Length > 0)
                    vardTool.WorkURL = contact.WebPage;
                if (contact.BodyText.Length > 0)
                    vardTool.NoteText = contact.BodyText;
                // Birthday is stored as a string and parsed by Convert.ToDateTime using the
                // current culture's date format.
                if (contact.Birthday.Length > 0)
                    vardTool.BirthDate = Convert.ToDateTime(contact.Birthday);
                // Each non-empty number adds one typed phone entry. Empty numbers are left out of
                // the card.
                if (contact.MobileTelephoneNumber.Length > 0)
                    vardTool.PhoneNumbers.Add(PhoneNumberType_enum.MobileCellPhone, contact.MobileTelephoneNumber);
                if (contact.HomeTelephoneNumber.Length > 0)
                    vardTool.PhoneNumbers.Add(PhoneNumberType_enum.Home, contact.HomeTelephoneNumber);
                if (contact.BusinessTelephoneNumber.Length > 0)
                    vardTool.PhoneNumbers.Add(PhoneNumberType_enum.Office, contact.BusinessTelephoneNumber);
                if (contact.MobileTelephoneNumber.Length > 0)
                    vardTool.PhoneNumbers.Add(PhoneNumberType_enum.Cell, contact.MobileTelephoneNumber);
                if (contact.BusinessFaxNumber.Length > 0)
                    vardTool.PhoneNumbers.Add(PhoneNumberType_enum.Fax, contact.BusinessFaxNumber);
                if (contact.CarTelephoneNumber.Length > 0)
                    vardTool.PhoneNumbers.Add(PhoneNumberType_enum.CarPhone, contact.CarTelephoneNumber);
                // An address is added only when its combined text is non-empty. The card receives
                // the separate street, city, state, code and country parts, with the two leading
                // parts empty.
                if (contact.BusinessAddress.Length > 0)
                    vardTool.Addresses.Add(DeliveryAddressType_enum.Office, string.Empty, string.Empty,
                        contact.BusinessAddressStreet, contact.BusinessAddressCity,
                        contact.BusinessAddressState, contact.BusinessAddressCode,
                        contact.BusinessAddressCountry);
                if (contact.HomeAddress.Length > 0)
                    vardTool.Addresses.Add(DeliveryAddressType_enum.Home, string.Empty, string.Empty,
                        contact.HomeAddressStreet, contact.HomeAddressCity,
                        contact.HomeAddressState, contact.HomeAddressCode,
                        contact.HomeAddressCountry);
                if (contact.OtherAddress.Length > 0)
                    vardTool.Addresses.Add(DeliveryAddressType_enum.PostalAndDomestic, string.Empty, string.Empty,
                        contact.OtherAddressStreet, contact.OtherAddressCity,
                        contact.OtherAddressState, contact.OtherAddressCode,
                        contact.OtherAddressCountry);
                // Email1 is typed as work, while Email2 and Email3 are both typed as home.
                if (contact.Email1Address.Length > 0)
                    vardTool.EmailAddresses.Add(EmailAddressType_enum.Work, contact.Email1Address);
                if (contact.Email2Address.Length > 0)
                    vardTool.EmailAddresses.Add(EmailAddressType_enum.Home, contact.Email2Address);
                if (contact.Email3Address.Length > 0)
                    vardTool.EmailAddresses.Add(EmailAddressType_enum.Home, contact.Email3Address);
                if (!String.IsNullOrEmpty(contact.Categories))
                {
                    vardTool.Category = contact.Categories;
                }

                // The picture bytes are decoded into an Image. If they are not a decodable image,
                // Image.FromStream throws ArgumentException, contact.Picture is cleared and the
                // card is written without a photo.
                if (contact.Picture != null && contact.Picture.Length > 12)
                {
                    using (MemoryStream istrean = new MemoryStream(contact.Picture))
                    {
                        try
                        {
                            vardTool.Photo = Image.FromStream(istrean);
                        }
                        catch (ArgumentException)
                        {
                            contact.Picture = null;
                        }
                    }
                }
                // The file name is the contact's FileAs joined to the folder with a backslash.
                string fileName = strPath + "\\" + contact.FileAs + ".vcf";
                if (File.Exists(fileName))
                {
                    // When a card with that name already exists, GenOnlyVcardFile supplies another
                    // name in the same folder, so contacts with the same FileAs do not overwrite
                    // each other's cards.
                    fileName = GenOnlyVcardFile(strPath, contact.FileAs);    //如果冲突，进行重新命名
                }
                vardTool.ToFile(fileName);
            }
        }

        /// <summary>
        /// Copies the chosen contacts into Outlook, matching existing entries by name and comparing
        /// numbers to decide between create, skip or conflict handling. It returns false when the
        /// user declines, when Outlook is unavailable, or when an exception occurs, and true
        /// otherwise.
        /// </summary>
        private bool ExportToOutlook()
        {
            // userSolution is reset so an "always" choice made in an earlier export does not apply
            // to this one.
            userSolution = UserConflictSolution.None;
            ICollection collection = null;
            if (lvwList.SelectedItems.Count == 0)
            {
                string strMessage="";
                if (!isLoadSim)
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllSimInfomation"));
                }
                else
                {
                    strMessage = (MyResource.GetString("Contact.Prompt.ExportAllInfomation"));
                }
                DialogResult result = MessageBox.Show(strMessage, Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return false;
                }
                collection = lvwList.Items;
            }
            else
            {
                // Exporting a selection also asks for confirmation here, unlike the file exports.
                DialogResult result = MessageBox.Show(MyResource.GetString("Contact.Prompt.ExportInfomation"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (DialogResult.No == result)
                {
                    return false;
                }
                collection = lvwList.SelectedItems;
            }
            // When Outlook is not available, a message is shown and nothing is exported.
            if (OutlookContact.OutlookIsAvailable())
            {
                // The using block disposes the Outlook wrapper on both the success path and the
                // error path.
                using (OutlookContact outlook = new OutlookContact())
                {
                    this.ShowProgressBar(true);
                    this.lblProgressPrompt.Text = (MyResource.GetString("Contact.Export.OutlookConPrompt"));
                    Application.DoEvents();
                    try
                    {
                        if (outlook.CreateOutlookObject())
                        {
                            int iCount = 1;
                            this.progressBar.Maximum = collection.Count;
                            foreach (ListViewItem item in collection)
                            {
                                ContactItem contact = null;
                                List<ContactItem> destinationContacts = null;
                                if (isLoadSim)
                                {
                                    contact = ContactCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                }
                                else
                                {
                                    ContactSIMItem contactSim = ContactSIMCache.Instance.Contacts[Convert.ToInt32(item.Tag)];
                                    contact = contactSim.ToContactItem();
                                }

                                if (contact != null)
                                {
                                    // This prompt uses the import progress resource with a 1-based
                                    // counter; with 10 items the first contact shows 1 and 9.
                                    this.lblProgressPrompt.Text = string.Format(MyResource.GetString("Contact.Import.ProgressPrompt"), iCount, this.progressBar.Maximum - iCount);
                                    destinationContacts = outlook.Find(contact.FileAs);  //在outlook中查找名字相同的联系人
                                    if (destinationContacts.Count == 0)                 //如果查不到，创建联系人
                                    {
                                        outlook.CreateContact(contact);
                                    }
                                    else   //如果查找到名字相同的联系人，则去比较电话号码
                                    {
                                        int i = destinationContacts.Count;
                                        // The loop runs backwards from the last index, so Remove
                                        // only shifts entries that have already been checked. For
                                        // example, with 3 matches it checks indexes 2, 1 and 0. A
                                        // candidate is removed when its mobile, business, home and
                                        // fax numbers and its Email1 all equal the phone contact's
                                        // after spaces are stripped and SMS.GeneralNumber is
                                        // applied, because such an entry is treated as already
                                        // present.
                                        while (--i >= 0)
                                        {
                                            //以下判断联系人的姓名和联系电话都是一样才做处理
                                            if (SMS.GeneralNumber(destinationContacts[i].MobileTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.MobileTelephoneNumber.Replace(" ", ""))
                                                && SMS.GeneralNumber(destinationContacts[i].BusinessTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.BusinessTelephoneNumber.Replace(" ", ""))
                                                && SMS.GeneralNumber(destinationContacts[i].HomeTelephoneNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.HomeTelephoneNumber.Replace(" ", ""))
                                                && SMS.GeneralNumber(destinationContacts[i].BusinessFaxNumber.Replace(" ", "")) == SMS.GeneralNumber(contact.BusinessFaxNumber.Replace(" ", ""))
                                                && SMS.GeneralNumber(destinationContacts[i].Email1Address.Replace(" ", "")) == SMS.GeneralNumber(contact.Email1Address.Replace(" ", "")))
                                            {
                                                destinationContacts.Remove(destinationContacts[i]);
                                            }
                                        }
                                        // If every candidate was removed, the contact is taken as
                                        // already in Outlook and is not written. Any candidate
                                        // that remains shares the name but differs in a number or
                                        // email. For example, 2 found with 1 identical leaves 1
                                        // candidate, which is a conflict.
                                        if (destinationContacts.Count > 0)      //如果还存在，则处理冲突
                                        {
                                            switch (userSolution)
                                            {
                                                // A stored Jump skips every later conflict in this
                                                // run without asking.
                                                case UserConflictSolution.Jump:
                                                    break;
                                                case UserConflictSolution.None:
                                                    // With no stored choice, the conflict dialog shows
                                                    // the remaining candidates beside the phone's
                                                    // contact.
                                                    ContactConflict cfForm = new ContactConflict(destinationContacts, contact, DataFlowDirection.ToOutlook);
                                                    if (cfForm.ShowDialog() == DialogResult.OK)
                                                    {
                                                        // AlwaysUserSolution is stored in userSolution. If
                                                        // it is Add, Update or Jump, later conflicts in this
                                                        // run skip the dialog and take the matching case
                                                        // below.
                                                        userSolution = cfForm.AlwaysUserSolution;
                                                        // OnceUserSolution applies to this contact only.
                                                        switch (cfForm.OnceUserSolution)
                                                        {
                                                            case UserConflictSolution.Add:
                                                                outlook.CreateContact(contact);
                                                                break;
                                                            case UserConflictSolution.Update:
                                                                // Update writes the dialog's chosen
                                                                // DestinationContact. When the dialog returns none,
                                                                // nothing is changed.
                                                                if (cfForm.DestinationContact != null)
                                                                {
                                                                    outlook.UpdateContact(cfForm.DestinationContact);
                                                                }
                                                                break;
                                                            case UserConflictSolution.Jump:
                                                                break;
                                                        }
                                                        cfForm.Close();
                                                    }
                                                    // If the dialog is closed without OK, this contact
                                                    // is not exported and userSolution stays unchanged.
                                                    break;
                                                case UserConflictSolution.Add:
                                                    // A stored Add creates a new Outlook contact next to
                                                    // the same-named ones.
                                                    outlook.CreateContact(contact);
                                                    break;
                                                case UserConflictSolution.Update:
                                                    // An "always update" choice updates the first remaining
                                                    // match with the phone's contact, as the dialog's Update does.
                                                    contact.Tag = destinationContacts[0];
                                                    outlook.UpdateContact(contact);
                                                    break;
                                            }
                                        }
                                    }
                                }

                                // The progress bar and the counter advance for every list item,
                                // including contacts that were skipped or were null.
                                this.progressBar.Value += 1;
                                iCount++;
                            }
                            this.ShowProgressBar(false);
                        }
                    }
                    catch
                    {
                        // Any exception stops the export, shows a generic error prompt, hides the
                        // progress bar and returns false.
                        MessageBox.Show(MyResource.GetString("Contact.Export.ErrorPrompt"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ShowProgressBar(false);
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show(MyResource.GetString("Contact.Info.OutlookIsAvailable"), Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        #endregion

        #region 导入联系人
        /// <summary>
        /// The Import button and the supported-files menu both go through ImportFactory. The
        /// Outlook menu item calls ImportFormOutlook instead.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportFactory();
        }
        private void mnuImportFormOutlook_Click(object sender, EventArgs e)
        {
            ImportFormOutlook();
        }
        private void mnuSupportFiles_Click(object sender, EventArgs e)
        {
            ImportFactory();
        }
        #endregion
    }
}
