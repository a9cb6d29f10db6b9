/*
 * The main contact window. The constructor sets the localized captions for buttons, labels,
 * columns and detail titles, keeps the shared ContactManager, and subscribes to its read-completed
 * and data-changed events. Each button and menu handler forwards to one worker method of the
 * class: edit, refresh, add, delete, the three exports, or import. The form also creates a wait
 * form, a VPN helper and two temp folder paths for its own use.
 */
using System;
using System.Text;
using System.Windows.Forms;
using solvaVel.PhoneData;
using selmevio.ndWin32;
using solvaVel;
using System.IO;

using System.Xml.Schema;

namespace SolvaVel.UILibrary.UIForm
{
    public partial class ContactForm : GuiBaseForm
    {
        int tt_Sim = 1;
        /// <summary>
        /// One WaitForm is created with each ContactForm and lives as long as it does.
        /// </summary>
        WaitForm frmWait = new WaitForm();
        /// <summary>
        /// Only the reference passed by ref is stored. Because the handlers are attached to that
        /// shared manager, the manager keeps references to this form until they are removed.
        /// </summary>
        public ContactForm(ref ContactManager pContactManager)
        {
            InitializeComponent();
            AddToControl(btnExit);
            AddToControl(btnDelete);
            AddToControl(btnAdd);
            AddToControl(btnRefresh);
            AddToControl(btnExport);
            AddToControl(btnImport);
            AddToControl(btnNetwork);
            
            this.Text = MyResource.GetString("Contact.Text");
            llbEdit.Text = MyResource.GetString("Contact.LinkLabel.Edit");
            llbTelTo.Text = MyResource.GetString("Contact.LinkLabel.TelTo");
            llbSMSTo.Text = MyResource.GetString("Contact.LinkLabel.SMSto");
            btnRefresh.LabelText = MyResource.GetString("Common.Button.Refresh");
            btnAdd.LabelText = MyResource.GetString("Common.Button.Add");
            btnDelete.LabelText = MyResource.GetString("Common.Button.Delete");
            btnExit.LabelText = MyResource.GetString("Common.Button.Close");

            lbFileAsTag.Text = MyResource.GetString("Contact.Label.FileAs");
            lbCategoriesTag.Text = MyResource.GetString("Contact.Label.Categories");


            FileAs.Text = MyResource.GetString("Contact.Columns.FileAs");
            CompanyName.Text = MyResource.GetString("Contact.Columns.CompanyName");

            BusinessTelephoneNumber.Text = MyResource.GetString("Contact.Columns.BusinessTelephoneNumber");
            HomeTelephoneNumber.Text = MyResource.GetString("Contact.Columns.HomeTelephoneNumber");
            MobileTelephoneNumber.Text = MyResource.GetString("Contact.Columns.MobileTelephoneNumber");

            labelFileAsTitle.Text = MyResource.GetString("Contact.Label.FileAsTitle");
            labelHomeAddressTitle.Text = MyResource.GetString("Contact.Label.HomeAddressTitle");
            labelCompanyTitle.Text = MyResource.GetString("Contact.Label.CompanyTitle");
            labelMobileTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.MobileTelephoneNumberTitle");
            labelHomeTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.HomeTelephoneNumberTitle");
            labelBusinessTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.BusinessTelephoneNumberTitle");
            labelAssistantTelephoneNumberTitle.Text = MyResource.GetString("Contact.Label.AssistantTelephoneNumberTitle");
            labelContactBodyTitle.Text = MyResource.GetString("Contact.Label.ContactBodyTitle");


            mnuSupportFiles.Text = MyResource.GetString("Contact.AllFile");
            btnExport.Text = MyResource.GetString("Contact.Button.Export");
            btnImport.Text = MyResource.GetString("Contact.Button.Import");
            btnNetwork.Text = MyResource.GetString("Contact.Button.Network");

      

            // The manager is stored before the subscriptions, so the handlers already have a
            // manager to use when an event arrives.
            cContactManager = pContactManager;
            cContactManager.ReadCompleted += new EventHandler(cContactManager_ReadCompleted);
            cContactManager.ContactDataChanged += new ContactManager.DataChangedDelegate(cContactManager_ContactDataChanged);
        }

        private void llbEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditContact();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshContact();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddContact();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DelContact();
        }

        private void mnuExportToExcel_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        private void mnuExportToXML_Click(object sender, EventArgs e)
        {
            ExportToXmlFile();
        }

        private void mnuExportToOutlook_Click(object sender, EventArgs e)
        {
            ExportToOutlook();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export button does the same thing as the XML export menu item.
            ExportToXmlFile();
        }

        private void mnuSupportFiles_Click(object sender, EventArgs e)
        {
            // The supported-files menu item and the import button share one import entry point.
            ImportFactory();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportFactory();
        }

        int EventSMS = 1;

        NdVPNHelper ndvpnHelper = new NdVPNHelper();
        /// <summary>
        /// Path.GetTempPath ends with a separator, so these become folders named BackFolder and
        /// RestoreFolder directly inside the temp directory.
        /// </summary>
        string BackFolder = Path.GetTempPath() + "BackFolder";
        string RestoreFolder = Path.GetTempPath() + "RestoreFolder";

    }
}
