namespace SolvaVel.UILibrary.UIForm
{
    partial class PhotoViewForm
    {
        private System.ComponentModel.IContainer components = null;
        private string TempPath;
        private solvaVel.WorkStatus CurrentWorkStatus;
        private System.Collections.Generic.List<int> indexList;
        private int index;
        private IPhotoSource form;
        private solvaVel.OnFSOperationState NotifyCallback;
        private selmevio.ndWin32.ndPanel nd_pnl_Command;
        private selmevio.ndWin32.ndProgressBar ndProgress;
        private selmevio.ndWin32.ndButton nd_btn_Prev;
        private selmevio.ndWin32.ndButton nd_btn_Next;
        private selmevio.ndWin32.ndButton nd_btn_TurnLeft;
        private selmevio.ndWin32.ndButton nd_btn_TurnRight;
        private selmevio.ndWin32.ndButton nd_btn_ZoomIn;
        private selmevio.ndWin32.ndButton nd_btn_ZoomOut;
        private selmevio.ndWin32.ndButton nd_btn_True;
        private selmevio.ndWin32.ndButton nd_btn_fit;
        private selmevio.ndWin32.ndButton nd_btn_Edit;
        private selmevio.ndWin32.ndButton nd_btn_Save;
        private selmevio.ndWin32.ndButton nd_btn_Delete;
        private selmevio.ndWin32.ndButton nd_btn_Exit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private selmevio.ndWin32.ndButton CommandButton(string name, int x, System.EventHandler click)
        {
            var button = new selmevio.ndWin32.ndButton();
            button.Name = name;
            button.Location = new System.Drawing.Point(x, 4);
            button.Size = new System.Drawing.Size(40, 28);
            if (click != null)
                button.Click += click;
            this.nd_pnl_Command.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.nd_pnl_Command = new selmevio.ndWin32.ndPanel();
            this.ndProgress = new selmevio.ndWin32.ndProgressBar();
            this.SuspendLayout();
            this.nd_pnl_Command.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.nd_pnl_Command.Height = 36;
            this.nd_pnl_Command.Name = "nd_pnl_Command";
            this.nd_btn_Prev = CommandButton("nd_btn_Prev", 8, this.nd_btn_Prev_Click);
            this.nd_btn_Next = CommandButton("nd_btn_Next", 50, this.nd_btn_Next_Click);
            this.nd_btn_TurnLeft = CommandButton("nd_btn_TurnLeft", 100, null);
            this.nd_btn_TurnRight = CommandButton("nd_btn_TurnRight", 142, null);
            this.nd_btn_ZoomIn = CommandButton("nd_btn_ZoomIn", 192, null);
            this.nd_btn_ZoomOut = CommandButton("nd_btn_ZoomOut", 234, null);
            this.nd_btn_True = CommandButton("nd_btn_True", 276, this.nd_btn_True_Click);
            this.nd_btn_fit = CommandButton("nd_btn_fit", 318, this.nd_btn_fit_Click);
            this.nd_btn_Edit = CommandButton("nd_btn_Edit", 368, this.nd_btn_Edit_Click);
            this.nd_btn_Save = CommandButton("nd_btn_Save", 410, null);
            this.nd_btn_Delete = CommandButton("nd_btn_Delete", 460, this.nd_btn_Delete_Click);
            this.nd_btn_Exit = CommandButton("nd_btn_Exit", 510, this.nd_btn_Exit_Click);
            this.ndProgress.Location = new System.Drawing.Point(200, 200);
            this.ndProgress.Name = "ndProgress";
            this.ndProgress.Size = new System.Drawing.Size(200, 16);
            this.ndProgress.Visible = false;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.ndProgress);
            this.Controls.Add(this.nd_pnl_Command);
            this.Name = "PhotoViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
