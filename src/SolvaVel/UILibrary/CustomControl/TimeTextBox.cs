/*
 * Takes a time as hours:minutes in a masked text box and parses it as a DateTime when validation
 * runs. When the parse fails, a tooltip with TipTitle and TipPrompt appears near the box for five
 * seconds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    public class TimeTextBox : System.Windows.Forms.MaskedTextBox
    {
        private string tipTitle = string.Empty;
        public string TipTitle
        {
            get { return tipTitle; }
            set { tipTitle = value; }
        }

        private ToolTip tt;

        private string tipPrompt;
        public string TipPrompt
        {
            get { return tipPrompt; }
            set { tipPrompt = value; }
        }

        private IContainer components;

        public TimeTextBox()
        {
            // In the mask, 9 is an optional digit and 0 a required one, so the hour has one or two
            // digits and the minutes exactly two.
            this.Mask = "90:00";
            // With a ValidatingType set, validation tries to convert the text to DateTime and then
            // raises TypeValidationCompleted with the outcome.
            this.ValidatingType = typeof(DateTime);
            this.TypeValidationCompleted += new TypeValidationEventHandler(TimeControls_TypeValidationCompleted);
        }

        private void TimeControls_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (!e.IsValidInput)
            {
                if (tt == null)
                {
                    // The tooltip is created on the first failure and reused after that.
                    tt = new ToolTip();
                }
                tt.ToolTipTitle = tipTitle;
                // The last argument is the display time in milliseconds.
                tt.Show(tipPrompt, this, this.Location.X, this.Location.Y, 5000);
            }
        }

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
            this.components = new System.ComponentModel.Container();
        }
    }
}
