/*
 * Shows the pictures of a photo screen one at a time. indexList holds the pictures' places in the
 * source screen, and index is the place within indexList being shown; every fetch, edit and delete
 * goes back to the source through IPhotoSource. Prev and Next move index within bounds, Fit and
 * True switch between stretched and centred display, and Remove keeps indexList in step with the
 * source's renumbering.
 */
namespace SolvaVel.UILibrary.UIForm
{
    using selmevio.ndWin32;
    using solvaVel;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class PhotoViewForm : GuiBaseForm
    {
        public PhotoViewForm(List<int> indexList, int index, IPhotoSource form, Resource resource)
        {
            base.StateText = "";
            this.TempPath = selmevio.ndiPhone.PublicModule.gstrTempFolder + @"Camera\";
            this.CurrentWorkStatus = WorkStatus.Finished;
            base.Resource = resource;
            // The list is kept as given, not copied, so Remove's changes also show in the caller's
            // list.
            this.indexList = indexList;
            this.index = index;
            this.form = form;
            InitializeComponent();

            nd_btn_TurnRight.ndImageMouseLeave = MyResourceDLL.GetImage("slidectrl_rotateCCW");
            nd_btn_TurnLeft.ndImageMouseLeave = MyResourceDLL.GetImage("slidectrl_rotateCW");
            nd_btn_Delete.ndImageMouseLeave = MyResourceDLL.GetImage("slidectrl_trash");
            nd_btn_Next.ndImageMouseLeave = MyResourceDLL.GetImage("slidectrl_right");
            nd_btn_Prev.ndImageMouseLeave =MyResourceDLL.GetImage("slidectrl_prev");

            nd_btn_Edit.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_Edit.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_Edit.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_btn_Save.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_Save.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_Save.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_btn_ZoomOut.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_ZoomOut.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_ZoomOut.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_btn_ZoomIn.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_ZoomIn.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_ZoomIn.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_btn_True.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_True.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_True.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_btn_fit.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_fit.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_fit.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_btn_Exit.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            nd_btn_Exit.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            nd_btn_Exit.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            nd_pnl_Command.ndBackgroundImage = MyResourceDLL.GetImage("panel");
            this.NotifyCallback = new OnFSOperationState(this.FSOperationStateCallback);
        }

        private void nd_btn_Prev_Click(object sender, EventArgs e)
        {
            this.ShowPrev();
        }

        private void nd_btn_Next_Click(object sender, EventArgs e)
        {
            this.ShowNext();
        }

        private void nd_btn_Delete_Click(object sender, EventArgs e)
        {
            this.Remove();
        }

        private void nd_btn_fit_Click(object sender, EventArgs e)
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        private void nd_btn_True_Click(object sender, EventArgs e)
        {
            this.BackgroundImageLayout = ImageLayout.Center;
        }

        private void nd_btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nd_btn_Edit_Click(object sender, EventArgs e)
        {
            // Edit redraws only when the source reports a change; PhotoForm reports none.
            if (this.indexList.Count > 0 && this.form.EditImageByIndex(this.indexList[this.index]))
                this.ShowCurrent();
        }

        /// <summary>Shows the picture at the current place of the list (fetched from the phone if need be).</summary>
        private void ShowCurrent()
        {
            // index maps through indexList to the source's own place: with indexList [0,2,3] and
            // index 1, the source is asked for picture 2.
            this.BackgroundImage = this.form.ViewImageByIndex(this.indexList[this.index], this.ndProgress);
        }

        private void ShowPrev()
        {
            // Prev stops at the first picture and Next at the last; neither wraps around.
            if (this.index > 0)
            {
                this.index--;
                this.ShowCurrent();
            }
        }

        private void ShowNext()
        {
            if (this.index < this.indexList.Count - 1)
            {
                this.index++;
                this.ShowCurrent();
            }
        }

        /// <summary>Deletes the picture shown through the photo screen and shows the next one; the viewer closes after the last.</summary>
        private void Remove()
        {
            // With indexList [0,1,2,3] and index 1, picture 1 is deleted and the list becomes
            // [0,2,3]. Places above 1 then drop to give [0,1,2], and index 1 now shows what was
            // picture 2. Removing the last entry of [0,1] at index 1 leaves [0] and index 0.
            int removed = this.indexList[this.index];
            this.form.RemoveImageByIndex(removed);
            this.indexList.RemoveAt(this.index);
            // The decrement matches the source, where each later picture moves down a place after
            // a delete; without it, every later entry would point one picture too far.
            for (int i = 0; i < this.indexList.Count; i++)
                if (this.indexList[i] > removed)
                    this.indexList[i]--;
            if (this.indexList.Count == 0)
            {
                this.Close();
                return;
            }
            this.index = Math.Min(this.index, this.indexList.Count - 1);
            this.ShowCurrent();
        }

        private void FSOperationStateCallback(int state)
        {
            this.CurrentWorkStatus = (WorkStatus)state;
        }

        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            // An empty list leaves the background blank; PhotoForm never opens the viewer with an
            // empty list.
            if (this.indexList.Count > 0)
                this.ShowCurrent();
        }
    }

    /// <summary>What the viewer asks of the photo screen it was opened from, by the picture's place in that screen.</summary>
    public interface IPhotoSource
    {
        /// <summary>
        /// index is a place in the source's own picture list; the source also gets the viewer's
        /// progress bar.
        /// </summary>
        System.Drawing.Image ViewImageByIndex(int index, ndProgressBar progressBar);
        bool EditImageByIndex(int index);
        /// <summary>
        /// After this returns, the source's pictures after index must sit one place lower, because
        /// Remove adjusts indexList that way.
        /// </summary>
        void RemoveImageByIndex(int index);
    }
}
