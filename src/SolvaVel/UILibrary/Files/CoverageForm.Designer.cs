namespace SolvaVel.UILibrary.Files
{
    partial class CoverageForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelOld = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnYesAll = new System.Windows.Forms.Button();
            this.btnNO = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBoxNew = new System.Windows.Forms.PictureBox();
            this.pictureBoxOld = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOld)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(36, 18);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(360, 50);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "#此文件夹已包含一个名为\"{0}\"的文件。\r\n\r\n是否将现有文件";
            // 
            // labelOld
            // 
            this.labelOld.AutoSize = true;
            this.labelOld.Location = new System.Drawing.Point(88, 12);
            this.labelOld.Name = "labelOld";
            this.labelOld.Size = new System.Drawing.Size(11, 12);
            this.labelOld.TabIndex = 2;
            this.labelOld.Text = "l";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "#替换为";
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.Location = new System.Drawing.Point(88, 99);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(11, 12);
            this.labelNew.TabIndex = 2;
            this.labelNew.Text = "l";
            // 
            // btnYes
            // 
            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYes.Location = new System.Drawing.Point(38, 248);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(85, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Tag = "yes";
            this.btnYes.Text = "#是(&Y)";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.button_Click);
            // 
            // btnYesAll
            // 
            this.btnYesAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYesAll.Location = new System.Drawing.Point(129, 248);
            this.btnYesAll.Name = "btnYesAll";
            this.btnYesAll.Size = new System.Drawing.Size(85, 23);
            this.btnYesAll.TabIndex = 2;
            this.btnYesAll.Tag = "yesall";
            this.btnYesAll.Text = "#全部替换(&A)";
            this.btnYesAll.UseVisualStyleBackColor = true;
            this.btnYesAll.Click += new System.EventHandler(this.button_Click);
            // 
            // btnNO
            // 
            this.btnNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNO.Location = new System.Drawing.Point(220, 248);
            this.btnNO.Name = "btnNO";
            this.btnNO.Size = new System.Drawing.Size(85, 23);
            this.btnNO.TabIndex = 3;
            this.btnNO.Tag = "no";
            this.btnNO.Text = "#否(&N)";
            this.btnNO.UseVisualStyleBackColor = true;
            this.btnNO.Click += new System.EventHandler(this.button_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(311, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "cancel";
            this.btnCancel.Text = "#取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button_Click);
            // 
            // pictureBoxNew
            // 
            this.pictureBoxNew.Location = new System.Drawing.Point(31, 99);
            this.pictureBoxNew.Name = "pictureBoxNew";
            this.pictureBoxNew.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxNew.TabIndex = 1;
            this.pictureBoxNew.TabStop = false;
            // 
            // pictureBoxOld
            // 
            this.pictureBoxOld.Location = new System.Drawing.Point(31, 12);
            this.pictureBoxOld.Name = "pictureBoxOld";
            this.pictureBoxOld.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxOld.TabIndex = 1;
            this.pictureBoxOld.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxOld);
            this.panel1.Controls.Add(this.pictureBoxNew);
            this.panel1.Controls.Add(this.labelOld);
            this.panel1.Controls.Add(this.labelNew);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(38, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(358, 158);
            this.panel1.TabIndex = 5;
            // 
            // CoverageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(431, 289);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNO);
            this.Controls.Add(this.btnYesAll);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CoverageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "#确认文件替换";
            this.Shown += new System.EventHandler(this.CoverageForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOld)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBoxOld;
        private System.Windows.Forms.Label labelOld;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBoxNew;
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnYesAll;
        private System.Windows.Forms.Button btnNO;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
