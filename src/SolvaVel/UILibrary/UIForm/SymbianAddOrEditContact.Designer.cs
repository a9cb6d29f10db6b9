namespace SolvaVel.UILibrary.UIForm
{
    partial class SymbianAddOrEditContact
    {
        private System.ComponentModel.IContainer components = null;
        private string pPhoneNum;
        private NameValuePair fileds;
        private solvaVel.PhoneData.ChangeMode changeMode;
        private solvaVel.PhoneData.ContactManager contactManager;
        private solvaVel.PhoneData.SymbianContact cContact;
        private System.Windows.Forms.DataGridView gridFields;
        private selmevio.ndWin32.ndPictureButton btnSave;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridFields = new System.Windows.Forms.DataGridView();
            this.btnSave = new selmevio.ndWin32.ndPictureButton();
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.gridFields.AllowUserToAddRows = false;
            this.gridFields.RowHeadersVisible = false;
            this.gridFields.Columns.Add("Label", "");
            this.gridFields.Columns.Add("Value", "");
            this.gridFields.Columns[0].ReadOnly = true;
            this.gridFields.Location = new System.Drawing.Point(12, 30);
            this.gridFields.Name = "gridFields";
            this.gridFields.Size = new System.Drawing.Size(300, 150);
            this.btnSave.Location = new System.Drawing.Point(142, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExit.Location = new System.Drawing.Point(232, 190);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(324, 226);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridFields, this.btnSave, this.btnExit });
            this.Name = "SymbianAddOrEditContact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
