namespace SolvaVel.UILibrary
{
    using selmevio.ndiPhone;
    using selmevio.ndWin32;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class EditForm : GuiBaseForm
    {
        /// <summary>
        /// Zoom-mode flag; the constructor starts it as true.
        /// </summary>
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

        /// <summary>
        /// Zoom level in percent, where 100 is actual size.
        /// </summary>
        private int persent;
        private int boardWidth;
        private Point m_MousePoint;

        /// <summary>
        /// Editor for sourceImage, which is kept in originImg. editStyle chooses the editing mode.
        /// </summary>
        public EditForm(Resource resource, System.Drawing.Image sourceImage, EditStyle editStyle)
        {
            this.TempPath = PublicModule.gstrTempFolder + @"Camera\";
            this.isZoon = true;
            this.persent = 100;
            this.boardWidth = 8;
            // The mouse position and the press point both start at the origin.
            this.m_MousePoint = new Point(0, 0);
            this.pointDown = new Point(0, 0);
            // The crop rectangle starts at 10 by 10.
            cutSize = new Size(10, 10);
            base.Resource = resource;
            this.originImg = sourceImage;
            InitializeComponent();


            // Stored only after the controls exist.
            this.editStyle = editStyle;


            // Exit and OK use the "button" image set; the tool buttons below use "button1".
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

            // The editor background is set last, after all button images.
            base.ndGuiBackground = MyResourceDLL.GetImage("background_white");

        }

        /// <summary>
        /// Overrides only to pass the event on to the base form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            
            base.OnFormClosed(e);
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }


}
