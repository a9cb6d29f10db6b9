using System;
using System.Windows.Forms;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// Asks which backup or restore to open: FormName answers backuptolocal, restorefromlocal,
    /// backuptonet or restorefromnet when OK closes it.
    /// </summary>
    public class BackupAndRestoreForm : GuiBaseForm
    {
        private static readonly string[] Names = { "BackupToLocal", "RestoreFromLocal", "BackupToNet", "RestoreFromNet" };
        private readonly RadioButton[] choices = new RadioButton[Names.Length];

        public BackupAndRestoreForm()
        {
            FormName = string.Empty;
            for (int i = 0; i < Names.Length; i++)
            {
                choices[i] = new RadioButton { Name = "rdo" + Names[i], Text = MyResource.GetString("BackupAndRestore." + Names[i]), Location = new System.Drawing.Point(30, 45 + 28 * i), Size = new System.Drawing.Size(260, 24), Checked = i == 0 };
                Controls.Add(choices[i]);
            }
            ndPictureButton ok = new ndPictureButton { Name = "btnOK", LabelText = MyResource.GetString("Common.Button.OK"), Location = new System.Drawing.Point(120, 165), Size = new System.Drawing.Size(80, 24) };
            ok.Click += new EventHandler(this.btnOK_Click);
            ndPictureButton cancel = new ndPictureButton { Name = "btnCancel", LabelText = MyResource.GetString("Common.Button.Cancel"), Location = new System.Drawing.Point(210, 165), Size = new System.Drawing.Size(80, 24) };
            cancel.Click += (sender, e) => Close();
            Controls.Add(ok);
            Controls.Add(cancel);
            ClientSize = new System.Drawing.Size(310, 205);
            Text = MyResource.GetString("Backup");
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
        }

        /// <summary>The choice made, e.g. "BackupToLocal"; empty until OK.</summary>
        public string FormName { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FormName = Names[Array.FindIndex(choices, c => c.Checked)];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
