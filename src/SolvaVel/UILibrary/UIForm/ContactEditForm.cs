using System;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;
using WindowsMobile;

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// The dialog that adds a phone contact or edits one; OK saves it on the phone.
    /// </summary>
    public class ContactEditForm : GuiBaseForm
    {
        /// <summary>The fields the dialog edits, with the language keys of their labels.</summary>
        private static readonly string[] Labels =
        {
            "Contact.Columns.FileAs", "Contact.Columns.CompanyName", "Contact.Info.JobTitle",
            "Contact.Columns.MobileTelephoneNumber", "Contact.Columns.HomeTelephoneNumber",
            "Contact.Columns.BusinessTelephoneNumber", "Contact.Columns.AssistantTelephoneNumber",
            "Contact.Columns.Email1", "Contact.Columns.HomeAddress", "Contact.Columns.Url",
            "Contact.Label.Categories", "Contact.Label.ContactBodyTitle"
        };
        /// <summary>
        /// Fields and Labels are parallel arrays. Entry i of each describes the same row, so both
        /// must keep the same length and order.
        /// </summary>
        private static readonly PIMPR_CONTACT[] Fields =
        {
            PIMPR_CONTACT.PIMPR_FILEAS, PIMPR_CONTACT.PIMPR_COMPANY_NAME, PIMPR_CONTACT.PIMPR_JOB_TITLE,
            PIMPR_CONTACT.PIMPR_MOBILE_TELEPHONE_NUMBER, PIMPR_CONTACT.PIMPR_HOME_TELEPHONE_NUMBER,
            PIMPR_CONTACT.PIMPR_BUSINESS_TELEPHONE_NUMBER, PIMPR_CONTACT.PIMPR_ASSISTANT_TELEPHONE_NUMBER,
            PIMPR_CONTACT.PIMPR_EMAIL1_ADDRESS, PIMPR_CONTACT.PIMPR_HOME_ADDRESS, PIMPR_CONTACT.PIMPR_WEB_PAGE,
            PIMPR_CONTACT.PIMPR_CATEGORIES, PIMPR_CONTACT.PIMPR_BODY
        };

        private readonly ContactItem contact;
        private readonly Label[] labels = new Label[Fields.Length];
        private readonly TextBox[] boxes = new TextBox[Fields.Length];
        private ndPictureButton btnOK;
        private ndPictureButton btnCancel;

        public ContactEditForm()
            : this(new ContactItem())
        {
        }

        /// <summary>Edits the contact; one not yet on the phone (OID 0) is added by OK.</summary>
        public ContactEditForm(ContactItem contact)
        {
            this.contact = contact;
            InitializeComponent();
            for (int i = 0; i < Fields.Length; i++)
                boxes[i].Text = contact.GetItem(Fields[i]);
        }

        /// <summary>A new contact in the category.</summary>
        public ContactEditForm(ContactItem contact, string category)
            : this(contact)
        {
            // This relies on PIMPR_CATEGORIES being in Fields. Without it IndexOf returns -1 and
            // the index throws. The category replaces whatever the contact already held.
            boxes[Array.IndexOf(Fields, PIMPR_CONTACT.PIMPR_CATEGORIES)].Text = category;
        }

        /// <summary>
        /// Rows are 28 pixels apart from y=34. With 12 fields the buttons sit at 34 + 12 × 28 + 40
        /// = 410 and the client area is 446 high. The 60-pixel notes box on the last row ends at
        /// 402.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < Fields.Length; i++)
            {
                bool notes = Fields[i] == PIMPR_CONTACT.PIMPR_BODY;
                labels[i] = new Label { Location = new Point(16, 36 + i * 28), Size = new Size(120, 20), BackColor = Color.Transparent, Name = "label" + i };
                boxes[i] = new TextBox { Location = new Point(140, 34 + i * 28), Size = new Size(230, notes ? 60 : 21), Multiline = notes, Name = Fields[i].ToString() };
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            int bottom = 34 + Fields.Length * 28 + 40;
            this.btnOK = new ndPictureButton { Name = "btnOK", Location = new Point(200, bottom), Size = new Size(80, 24) };
            this.btnCancel = new ndPictureButton { Name = "btnCancel", Location = new Point(290, bottom), Size = new Size(80, 24) };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(390, bottom + 36);
            this.Name = "ContactEditForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        protected override void SetInterface()
        {
            base.SetInterface();
            this.Text = MyResource.GetString("Contact.Text");
            // TrimEnd removes any trailing colons from the resource text, so the labels show
            // without one.
            for (int i = 0; i < Fields.Length; i++)
                labels[i].Text = MyResource.GetString(Labels[i]).TrimEnd(':');
            this.btnOK.LabelText = MyResource.GetString("Common.Button.OK");
            this.btnCancel.LabelText = MyResource.GetString("Common.Button.Cancel");
        }

        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            foreach (ndPictureButton button in new[] { btnOK, btnCancel })
            {
                button.MouseDownImage = MyResourceDLL.GetImage("button_d");
                button.MouseHoverImage = MyResourceDLL.GetImage("button_h");
                button.MouseLeaveImage = MyResourceDLL.GetImage("button");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every field is written back trimmed, even when empty, before the contact is saved.
            for (int i = 0; i < Fields.Length; i++)
                contact.AddItem(Fields[i], boxes[i].Text.Trim());
            // An OID of 0 marks a contact not yet on the phone, so it is added. Any other OID
            // edits the existing one.
            if (contact.OID == 0)
                Contact.Add(contact);
            else
                Contact.Edit(contact);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
