/*
 * Runs a picture-editing dialog around an edit panel. The constructor keeps the source picture and
 * the edit style, BeforeFormShow hands the picture to the panel, and each button then calls one
 * panel operation: rotate, flip, zoom, cut, restore or save. The panel holds the working picture,
 * while the form keeps only the last loaded original, which Restore returns to. A caller reads the
 * edited picture through Result after OK has set DialogResult.
 */
namespace SolvaVel.UILibrary
{
    using selmevio.ndiPhone;
    using selmevio.ndWin32;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class EditForm : GuiBaseForm
    {
        private bool isZoon;
        private bool IsCutting
        {
            get
            {
                return this.isCutting;
            }
        }
        private bool IsNeedSave
        {
            set
            {
                this.isNeedSave = value;
            }
        }

        private int persent;
        private int boardWidth;
        private Point m_MousePoint;

        /// <summary>
        /// Resource and originImg are set before InitializeComponent and editStyle just after it,
        /// but the panel gets the picture only later, in BeforeFormShow.
        /// </summary>
        public EditForm(Resource resource, System.Drawing.Image sourceImage, EditStyle editStyle)
        {
            this.TempPath = PublicModule.gstrTempFolder + @"Camera\";
            this.isZoon = true;
            this.persent = 100;
            this.boardWidth = 8;
            this.m_MousePoint = new Point(0, 0);
            this.pointDown = new Point(0, 0);
            cutSize = new Size(10, 10);
            base.Resource = resource;
            this.originImg = sourceImage;
            InitializeComponent();


            this.editStyle = editStyle;


            // Each button gets three skins: pressed, hovered and resting. The dialog buttons use
            // the "button" set and the tool buttons use the "button1" set.
            this.btn_exit.ndImageMouseDown = MyResourceDLL.GetImage("button_d");
            this.btn_exit.ndImageMouseHover = MyResourceDLL.GetImage("button_h");
            this.btn_exit.ndImageMouseLeave = MyResourceDLL.GetImage("button");

            this.btn_OK.ndImageMouseDown = MyResourceDLL.GetImage("button_d");
            this.btn_OK.ndImageMouseHover = MyResourceDLL.GetImage("button_h");
            this.btn_OK.ndImageMouseLeave = MyResourceDLL.GetImage("button");

            this.btnLoadFromLocal.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnLoadFromLocal.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnLoadFromLocal.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnFlipY.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnFlipY.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnFlipY.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnFlipX.ndImageMouseDown = MyResourceDLL.GetImage("button1_d"); 
            this.btnFlipX.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnFlipX.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnRotateRight.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnRotateRight.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnRotateRight.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnRototeLeft.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnRototeLeft.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnRototeLeft.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnSaveAs.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnSaveAs.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnSaveAs.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnZoonUp.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnZoonUp.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnZoonUp.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnZoonIn.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnZoonIn.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnZoonIn.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnRestore.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnRestore.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnRestore.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            this.btnCut.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            this.btnCut.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            this.btnCut.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            base.ndGuiBackground = MyResourceDLL.GetImage("background_white");

        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            
            base.OnFormClosed(e);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>The size a FixedSize edit cuts to.</summary>
        public Size FixedSize { get; set; }

        /// <summary>The picture as edited.</summary>
        public Image Result
        {
            // Read from the panel on each access, so it reflects every edit made up to that moment
            // whatever the dialog result was; callers check DialogResult before using it.
            get { return this.editPanel.ImgFact; }
        }

        /// <summary>
        /// Fills every caption from the resource strings; several captions reuse WallForm keys
        /// instead of EditForm ones.
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();
            this.Text = SolvaVel.UILibrary.MyResource.GetString("Photos.MenuItem.EditPhoto");
            this.btn_OK.LabelText = SolvaVel.UILibrary.MyResource.GetString("Common.Button.OK");
            this.btn_exit.LabelText = SolvaVel.UILibrary.MyResource.GetString("Common.Button.Cancel");
            this.btnLoadFromLocal.LabelText = SolvaVel.UILibrary.MyResource.GetString("WallForm.Button.Select");
            this.btnRototeLeft.LabelText = SolvaVel.UILibrary.MyResource.GetString("WallForm.Button.Left");
            this.btnRotateRight.LabelText = SolvaVel.UILibrary.MyResource.GetString("WallForm.Button.Right");
            this.btnFlipX.LabelText = SolvaVel.UILibrary.MyResource.GetString("EditForm.Button.FlipX");
            this.btnFlipY.LabelText = SolvaVel.UILibrary.MyResource.GetString("EditForm.Button.FlipY");
            this.btnZoonUp.LabelText = SolvaVel.UILibrary.MyResource.GetString("WallForm.Button.ZoonUp");
            this.btnZoonIn.LabelText = SolvaVel.UILibrary.MyResource.GetString("WallForm.Button.ZoonIn");
            this.btnCut.LabelText = SolvaVel.UILibrary.MyResource.GetString("EditForm.Button.Cut");
            this.btnRestore.LabelText = SolvaVel.UILibrary.MyResource.GetString("EditForm.Button.Restore");
            this.btnSaveAs.LabelText = SolvaVel.UILibrary.MyResource.GetString("WallForm.Button.ReSave");
        }

        /// <summary>
        /// The cut size is handed over only in FixedSize style and only when a picture was given;
        /// for example, FixedSize with a null picture leaves CutFixSize untouched.
        /// </summary>
        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            this.editPanel.ImgOrigin = this.originImg;
            if (this.editStyle == EditStyle.FixedSize && this.originImg != null)
                this.editPanel.CutFixSize = this.FixedSize;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, so no Close call is
            // needed here.
            this.DialogResult = DialogResult.OK;
        }

        private void btnLoadFromLocal_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by using. After OK the loaded file replaces originImg, so a
            // later Restore returns to this file, not to the picture the form was opened with.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The label before the bar omits *.jpeg, but the pattern after it still accepts
                // .jpeg files.
                dialog.Filter = "*.bmp;*.jpg;*.gif;*.png|*.bmp;*.jpg;*.jpeg;*.gif;*.png";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.originImg = Image.FromFile(dialog.FileName);
                    this.editPanel.ImgOrigin = this.originImg;
                }
            }
        }

        private void btnRototeLeft_Click(object sender, EventArgs e)
        {
            this.editPanel.RotateLeft();
        }

        private void btnRotateRight_Click(object sender, EventArgs e)
        {
            this.editPanel.RotateRight();
        }

        private void btnFlipX_Click(object sender, EventArgs e)
        {
            this.editPanel.FlipX();
        }

        private void btnFlipY_Click(object sender, EventArgs e)
        {
            this.editPanel.FlipY();
        }

        private void btnZoonUp_Click(object sender, EventArgs e)
        {
            // Zooming grows in steps of 10 percent with no upper limit: 100 becomes 110, then 120,
            // and so on.
            this.editPanel.ZoonPersent = this.editPanel.ZoonPersent + 10;
        }

        private void btnZoonIn_Click(object sender, EventArgs e)
        {
            // Zooming steps down by 10 but never below 10 percent: 15 goes to 10, and 10 stays 10.
            this.editPanel.ZoonPersent = Math.Max(10, this.editPanel.ZoonPersent - 10);
        }

        /// <summary>The first click starts a cut box; with a box drawn, it cuts.</summary>
        private void btnCut_Click(object sender, EventArgs e)
        {
            // Cutting means a box is already drawn, so the cut is applied. Any other state,
            // including one already at BeginCut, is set to BeginCut.
            if (this.editPanel.ImgEditState == PriviZo.Functions.ImageEdit.EditState.Cutting)
                this.editPanel.Cut();
            else
                this.editPanel.ImgEditState = PriviZo.Functions.ImageEdit.EditState.BeginCut;
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Resets the panel by handing it originImg again, the same way BeforeFormShow first
            // loaded it.
            this.editPanel.ImgOrigin = this.originImg;
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The result is written as JPEG whatever extension the typed name has; the filter
                // only offers *.jpg.
                dialog.Filter = "*.jpg|*.jpg";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.editPanel.ImgFact.Save(dialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

    }


}
