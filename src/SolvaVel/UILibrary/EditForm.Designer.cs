namespace SolvaVel.UILibrary
{
    partial class EditForm
    {
        private System.ComponentModel.IContainer components = null;
        private bool isCutting;
        private bool isNeedSave;
        private string TempPath;
        private System.Drawing.Point pointDown;
        private System.Drawing.Size cutSize;
        private System.Drawing.Image originImg;
        private EditStyle editStyle;
        private PriviZo.Functions.ImageEdit.ndImageEditPanel editPanel;
        private selmevio.ndWin32.ndPictureButton btn_exit;
        private selmevio.ndWin32.ndPictureButton btn_OK;
        private selmevio.ndWin32.ndPictureButton btnLoadFromLocal;
        private selmevio.ndWin32.ndPictureButton btnFlipY;
        private selmevio.ndWin32.ndPictureButton btnFlipX;
        private selmevio.ndWin32.ndPictureButton btnRotateRight;
        private selmevio.ndWin32.ndPictureButton btnRototeLeft;
        private selmevio.ndWin32.ndPictureButton btnSaveAs;
        private selmevio.ndWin32.ndPictureButton btnZoonUp;
        private selmevio.ndWin32.ndPictureButton btnZoonIn;
        private selmevio.ndWin32.ndPictureButton btnRestore;
        private selmevio.ndWin32.ndPictureButton btnCut;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndPictureButton ToolButton(string name, int x, int y, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndPictureButton();
            button.Location = new System.Drawing.Point(x, y);
            button.Name = name;
            button.Size = new System.Drawing.Size(80, 24);
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.editPanel = new PriviZo.Functions.ImageEdit.ndImageEditPanel();
            this.editPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.editPanel.Location = new System.Drawing.Point(12, 30);
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(480, 380);
            this.Controls.Add(this.editPanel);
            this.btnLoadFromLocal = ToolButton("btnLoadFromLocal", 500, 30, this.btnLoadFromLocal_Click);
            this.btnRototeLeft = ToolButton("btnRototeLeft", 500, 60, this.btnRototeLeft_Click);
            this.btnRotateRight = ToolButton("btnRotateRight", 500, 90, this.btnRotateRight_Click);
            this.btnFlipX = ToolButton("btnFlipX", 500, 120, this.btnFlipX_Click);
            this.btnFlipY = ToolButton("btnFlipY", 500, 150, this.btnFlipY_Click);
            this.btnZoonUp = ToolButton("btnZoonUp", 500, 180, this.btnZoonUp_Click);
            this.btnZoonIn = ToolButton("btnZoonIn", 500, 210, this.btnZoonIn_Click);
            this.btnCut = ToolButton("btnCut", 500, 240, this.btnCut_Click);
            this.btnRestore = ToolButton("btnRestore", 500, 270, this.btnRestore_Click);
            this.btnSaveAs = ToolButton("btnSaveAs", 500, 300, this.btnSaveAs_Click);
            this.btn_OK = ToolButton("btn_OK", 500, 356, this.btn_OK_Click);
            this.btn_exit = ToolButton("btn_exit", 500, 386, this.btn_exit_Click);
            this.ClientSize = new System.Drawing.Size(592, 422);
            this.Name = "EditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
