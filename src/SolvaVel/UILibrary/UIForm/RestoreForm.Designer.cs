namespace SolvaVel.UILibrary.UIForm
{
    partial class RestoreForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Point ContactPBLocation;
        private System.Drawing.Point calllogPBLocation;
        private System.Drawing.Point smPBLocation;
        private System.Collections.Generic.List<solvaVel.PhoneData.Contact> listOfContact;
        private System.Collections.Generic.List<solvaVel.PhoneData.ShortMessageService> smsList;
        private System.Collections.Generic.List<solvaVel.PhoneData.CallLog> callLogList;
        private System.Windows.Forms.LinkLabel llblOpenFile;
        private System.Windows.Forms.CheckBox chkContact;
        private System.Windows.Forms.CheckBox chkSms;
        private System.Windows.Forms.CheckBox chkCalllog;
        private System.Windows.Forms.ListView lvContact;
        private System.Windows.Forms.ListView lvSMS;
        private System.Windows.Forms.ListView lvCalllog;
        private selmevio.ndWin32.ndPictureButton btnRestore;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>A part of the backup: its check box (restore this part) and the list of its entries, ticked ones restored.</summary>
        private System.Windows.Forms.ListView Part(string name, string title, System.Drawing.Point at, out System.Windows.Forms.CheckBox check)
        {
            check = new System.Windows.Forms.CheckBox();
            check.Name = "chk" + name;
            check.Text = title;
            check.Checked = true;
            check.Location = at;
            check.Size = new System.Drawing.Size(200, 20);
            check.BackColor = System.Drawing.Color.Transparent;
            var list = new System.Windows.Forms.ListView();
            list.Name = "lv" + name;
            list.Location = new System.Drawing.Point(at.X, at.Y + 22);
            list.Size = new System.Drawing.Size(420, 58);
            list.View = System.Windows.Forms.View.List;
            list.CheckBoxes = true;
            this.Controls.Add(check);
            this.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            this.llblOpenFile = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            this.llblOpenFile.Location = new System.Drawing.Point(45, 60);
            this.llblOpenFile.Size = new System.Drawing.Size(300, 20);
            this.llblOpenFile.Text = "Open a backup...";
            this.llblOpenFile.Name = "llblOpenFile";
            this.llblOpenFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblOpenFile_LinkClicked);
            this.Controls.Add(this.llblOpenFile);
            this.lvContact = Part("Contact", "Contacts", this.ContactPBLocation, out this.chkContact);
            this.lvCalllog = Part("Calllog", "Call log", this.calllogPBLocation, out this.chkCalllog);
            this.lvSMS = Part("SMS", "Messages", this.smPBLocation, out this.chkSms);
            this.chkSms.Name = "chkSms";
            this.btnRestore = new selmevio.ndWin32.ndPictureButton();
            this.btnRestore.Location = new System.Drawing.Point(300, 370);
            this.btnRestore.Size = new System.Drawing.Size(80, 24);
            this.btnRestore.LabelText = "Restore";
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.btnExit.Location = new System.Drawing.Point(390, 370);
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.LabelText = "Close";
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnExit);
            this.ClientSize = new System.Drawing.Size(510, 410);
            this.Name = "RestoreForm";
            this.Text = "Restore";
            this.ResumeLayout(false);
        }
    }
}
