/*
 * Edits the RSS update settings through RssSettingUtility. BeforeFormShow loads the stored values
 * into the controls, and OK copies every control back and saves before closing; Cancel closes
 * without saving.
 */
namespace SolvaVel.UILibrary.RssUtility
{
    using selmevio.ndWin32;
    using System;

    public partial class RssSetting : GuiBaseForm
    {


        public RssSetting()
        {
            this.rssSetting = new RssSettingUtility();
            InitializeComponent();

            base.ndGuiBackground = MyResourceDLL.GetImage("bgr");
        }

        private void ndBtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Shows the settings kept on the phone.</summary>
        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            this.rssSetting.loadIni();
            // If the stored mode matches none of the three, no radio is checked, and OK then
            // stores Timer because the choice falls through to it.
            this.rdoManual.Checked = this.rssSetting.UpdateMode == (int)UpdateMode.Manual;
            this.rdoStartup.Checked = this.rssSetting.UpdateMode == (int)UpdateMode.Startup;
            this.rdoTimer.Checked = this.rssSetting.UpdateMode == (int)UpdateMode.Timer;
            // Only the lower bound is raised here: a stored 0 with Minimum 1 shows as 1.
            // NumericUpDown.Value accepts only values within Minimum..Maximum.
            this.numUpdateTime.Value = Math.Max(this.numUpdateTime.Minimum, this.rssSetting.UpdateTime);
            this.chkFirstUpdate.Checked = this.rssSetting.FirstUpdate;
            this.chkDelete.Checked = this.rssSetting.IsDelete;
            this.numDeleteDays.Value = Math.Max(this.numDeleteDays.Minimum, this.rssSetting.DeleteDays);
            this.chkLoadImage.Checked = this.rssSetting.IsLoadImages;
            this.chkDeleteUnbooked.Checked = this.rssSetting.DeleteUnbooked;
        }

        private void ndBtnOK_Click(object sender, EventArgs e)
        {
            // Manual wins over Startup, and Timer is used when neither of those is checked.
            this.rssSetting.UpdateMode = (int)(this.rdoManual.Checked ? UpdateMode.Manual : this.rdoStartup.Checked ? UpdateMode.Startup : UpdateMode.Timer);
            this.rssSetting.UpdateTime = this.numUpdateTime.Value;
            this.rssSetting.FirstUpdate = this.chkFirstUpdate.Checked;
            this.rssSetting.IsDelete = this.chkDelete.Checked;
            this.rssSetting.DeleteDays = this.numDeleteDays.Value;
            this.rssSetting.IsLoadImages = this.chkLoadImage.Checked;
            this.rssSetting.DeleteUnbooked = this.chkDeleteUnbooked.Checked;
            this.rssSetting.saveIni();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
     }
}
