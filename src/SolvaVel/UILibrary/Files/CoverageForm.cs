/*
 * A modal dialog asking whether to replace an existing file or folder. The file constructor puts
 * the old file's name in the title and shows each file's size, date and image. The folder
 * constructor hides that details panel and shrinks the form. All four buttons share button_Click,
 * which maps the button Tag to a DialogResult and closes the dialog. The caller reads the choice
 * as Yes, Retry for "replace all", No, or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.Files
{
    /// <summary>
    /// 文件覆盖窗体
    /// </summary>
    public partial class CoverageForm : Form
    {
        /// <summary>
        /// 文件覆盖窗体构造函数，如果为文件进行覆盖
        /// </summary>
        /// <param name="OldFileInfo">原始文件</param>
        /// <param name="NewFileInfo">现有文件</param>
        public CoverageForm(NDFileInfo OldFileInfo, NDFileInfo NewFileInfo)
        {
            InitializeComponent();
            this.Icon = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetIcon("iPhone");
            this.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Form.CoverageForm");
            this.btnYes.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.Yes");
            this.btnYesAll.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.ConvertAll");
            this.btnNO.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.No");
            this.btnCancel.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.Cancel");
            this.label3.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Label.Replace");

            // The localized text is a format string whose {0} receives the existing file's name.
            this.labelTitle.Text = string.Format(selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Label.FileExit"), OldFileInfo.Name);
            this.labelOld.Text = OldFileInfo.FileSize.ToString() + selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Label.ByteAndCreateDate") + OldFileInfo.DateTime;
            this.pictureBoxOld.Image = OldFileInfo.Image;

            this.labelNew.Text = NewFileInfo.FileSize.ToString() + selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Label.ByteAndCreateDate") + NewFileInfo.DateTime;
            this.pictureBoxNew.Image = NewFileInfo.Image;
            // The result starts as Cancel, the same value the Cancel button sets.
            this.DialogResult = DialogResult.Cancel;
        }
       /// <summary>
       /// 文件夹覆盖窗体构造函数
       /// </summary>
       /// <param name="strFolderName">文件夹名称</param>
        public CoverageForm(string strFolderName)
        {
            InitializeComponent();
            this.Icon = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetIcon("iPhone");
            this.btnYes.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.Yes");
            this.btnYesAll.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.ConvertAll");
            this.btnNO.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.No");
            this.btnCancel.Text = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Button.Cancel");
            //remove img
            Height -=this.panel1.Height;
            // The form was just shortened by the panel's height, and the bottom-anchored buttons
            // move up with it. Hiding the panel removes the empty area.
            this.panel1.Visible = false;
            string strTitle = selmevio.ndWin32.Resource.GetInstance().GetString("FileManage.Label.LabelTitle");
            // TrimEnd strips a trailing backslash so GetFileName returns the last folder. For
            // example, "C:\Music\" gives "Music". Replace substitutes only the literal {0}.
            this.labelTitle.Text = strTitle.Replace("{0}",System.IO.Path.GetFileName(strFolderName.TrimEnd('\\')));           
        }

        private void button_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The tags come from the designer and are compared in lower case. "yesall" maps to
            // Retry because DialogResult has no yes-to-all value.
            switch (button.Tag.ToString().ToLower())
            {
                case "yes":
                    DialogResult = DialogResult.Yes;
                    break;
                case "yesall":
                    DialogResult = DialogResult.Retry;
                    break;
                case "no":
                    DialogResult = DialogResult.No;
                    break;
                case "cancel":
                    DialogResult = DialogResult.Cancel;
                    break;
                // An unknown tag leaves the current result and still closes the dialog.
                default:
                    break;
            }
            Close();
        }

        private void CoverageForm_Shown(object sender, EventArgs e)
        {
            // Activating on Shown brings the dialog to the foreground and gives it input focus.
            Activate();
        }
    }

}
