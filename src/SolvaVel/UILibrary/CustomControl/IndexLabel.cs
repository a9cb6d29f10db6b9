/*
 * Shows a vertical column of NDImageButton labels inside a panel, one button per string in the
 * active list. The constructor fills the US list with an empty first slot followed by "A" to "Z".
 * FirstButtonText overwrites that first slot and lays the buttons out again. AdjustLayout disposes
 * every current child control and builds new buttons that split the panel height evenly; it runs
 * on each size change. The styling properties are read only when AdjustLayout runs, and each
 * button click is forwarded through LabelClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    internal class IndexLabel : Panel
    {
        /// <summary>
        /// Slot 0 is reserved for FirstButtonText; the letters follow it.
        /// </summary>
        private List<string> USIndexLabel = new List<string>();
        private List<string> CHNIndexLabel = new List<string>();

        private IndexLabelType currentIndexLabel;

        private string firstButtonText = string.Empty;
        public string FirstButtonText
        {
            get { return firstButtonText; }
            set
            {
                firstButtonText = value;
                // Only the US list's slot 0 is changed; the CHN list keeps its first entry.
                EditFirstLabel(firstButtonText, IndexLabelType.US);
                AdjustLayout();
            }
        }

        /// <summary>
        /// Changing this does not lay the buttons out again; the new spacing applies at the next
        /// AdjustLayout or resize.
        /// </summary>
        private int rowSpacing = 2;
        public int RowSpacing
        {
            get { return rowSpacing; }
            set { rowSpacing = value; }
        }

        private Color labelHoverForceColor;
        public Color LabelHoverForceColor
        {
            get { return labelHoverForceColor; }
            set { labelHoverForceColor = value; }
        }

        private Color labelBackgroundColor;
        public Color LableBackgroundColor
        {
            get { return labelBackgroundColor; }
            set { labelBackgroundColor = value; }
        }

        private int labelBorderWidth;
        public int LabelBorderWidth
        {
            get { return labelBorderWidth; }
            set { labelBorderWidth = value; }
        }

        private Color labelBorderColor;
        public Color LabelBorderColor
        {
            get { return labelBorderColor; }
            set { labelBorderColor = value; }
        }
        
        public IndexLabel()
		{
            // The empty placeholder holds index 0 so FirstButtonText can later overwrite it, which
            // gives 27 entries in all.
            AddLabel(this.firstButtonText, IndexLabelType.US);
            // Codes 65 to 90 are the characters 'A' to 'Z'.
            for (int i = 65; i < 91; i++)
            {
                this.AddLabel(Convert.ToChar(i).ToString(), IndexLabelType.US);
            }           
        }

        /// <summary>
        /// Any type other than CHN goes into the US list.
        /// </summary>
        public void AddLabel(string promptText, IndexLabelType indexType)
        {
            switch (indexType)
            {
                case IndexLabelType.US:
                    USIndexLabel.Add(promptText);
                    break;
                case IndexLabelType.CHN:
                    CHNIndexLabel.Add(promptText);
                    break;
                default:
                    USIndexLabel.Add(promptText);
                    break;
            }
        }

        /// <summary>
        /// This only replaces an existing slot 0. On an empty list nothing is added.
        /// </summary>
        public void EditFirstLabel(string promptText, IndexLabelType indexType)
        {
            switch (indexType)
            {
                case IndexLabelType.US:
                    if (USIndexLabel.Count > 0)
                    {
                        USIndexLabel[0] = promptText;
                    }
                    break;
                case IndexLabelType.CHN:
                    if (CHNIndexLabel.Count > 0)
                    {
                        CHNIndexLabel[0] = promptText;
                    }
                    break;
                default:
                    if (USIndexLabel.Count > 0)
                    {
                        USIndexLabel[0] = promptText;
                    }
                    break;
            }
        }

        public void AdjustLayout()
        {
            int i = 0;
            List<string> IndexLabel = null;
            // If currentIndexLabel matches neither case, i stays 0, so the method returns without
            // touching the existing buttons.
            switch (this.currentIndexLabel)
            {
                case IndexLabelType.US:
                    i = USIndexLabel.Count;
                    IndexLabel = USIndexLabel;
                    break;
                case IndexLabelType.CHN:
                    i = CHNIndexLabel.Count;
                    IndexLabel = CHNIndexLabel;
                    break;
            }
            if (i > 0)
            {
                // For example, Height 300, spacing 2 and 27 labels give (300 − 54) / 27 = 9 px per
                // button, with integer truncation. A short panel can make this zero or negative.
                int ButtonHeight = (this.Height - rowSpacing * i) / i;
                int ButtonWidth = this.Width - this.Padding.Left - this.Padding.Right;

                NDImageButton imageButton;
                // The old buttons are removed from the panel and disposed, and each relayout
                // creates new ones.
                Control[] oldButtons = new Control[this.Controls.Count];
                // Controls.Clear removes the children without disposing them, so the copied array
                // is what allows each one to be disposed afterwards.
                this.Controls.CopyTo(oldButtons, 0);
                this.Controls.Clear();
                foreach (Control oldButton in oldButtons)
                {
                    oldButton.Dispose();
                }
                int y = this.Padding.Top;

                foreach (string text in IndexLabel)
                {
                    imageButton = new NDImageButton();
                    imageButton.Click += new EventHandler(imageButton_Click);
                    imageButton.Location = new Point(this.Padding.Left, y);
                    imageButton.Title = text;
                    imageButton.Size = new Size(ButtonWidth, ButtonHeight);
                    imageButton.BackgroundColorOnMonseHover = this.labelHoverForceColor;
                    imageButton.BackColor = this.labelBackgroundColor;
                    // A zero width leaves the button's own default border width in place.
                    if (this.labelBorderWidth != 0)
                    {
                        imageButton.BorderWidth = this.labelBorderWidth;
                    }
                    imageButton.BorderColor = this.labelBorderColor;
                    this.Controls.Add(imageButton);
                    // Each button starts one button height plus the spacing below the previous
                    // one.
                    y = y + ButtonHeight + rowSpacing;
                }

            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Every resize throws away all the buttons and builds new ones at the new size.
            AdjustLayout();
        }

        public event EventHandler LabelClick;
        /// <summary>
        /// The sender passed on is the clicked NDImageButton, so handlers can read its Title to
        /// learn which label was hit.
        /// </summary>
        private void imageButton_Click(object sender, EventArgs e)
        {
            if (LabelClick != null)
            {
                LabelClick(sender, e);
            }
        }
    }
}
