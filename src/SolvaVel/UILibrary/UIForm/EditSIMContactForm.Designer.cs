namespace SolvaVel.UILibrary.UIForm
{
    partial class EditSIMContactForm
    {
        private System.ComponentModel.IContainer components = null;
        private int item;
        private int id;
        private solvaVel.PhoneData.SIMDataManager sSimDataManager;
        private solvaVel.PhoneData.SIMData sSimData;
        private selmevio.ndWin32.ndPictureButton btnExit;
        private selmevio.ndWin32.ndPictureButton btnSave;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxAddress;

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
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.btnSave = new selmevio.ndWin32.ndPictureButton();
            this.labelName = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(20, 40);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(70, 20);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(95, 38);
            this.textBoxName.MaxLength = 14;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(170, 21);
            // 
            // labelAddress
            // 
            this.labelAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress.Location = new System.Drawing.Point(20, 72);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(70, 20);
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(95, 70);
            this.textBoxAddress.MaxLength = 20;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(170, 21);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(95, 110);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(185, 110);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // EditSIMContactForm
            // 
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Name = "EditSIMContactForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SIM";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
