/*
 * Dialog for editing one 32-bit registry value held in a WindowsMobile.ValueItem. The value text
 * box works in either hexadecimal or decimal, and its Tag holds the current base as a string. The
 * radio buttons convert the text between bases through SetCtrl, while the KeyPress and TextChanged
 * handlers keep only characters valid for that base. OK parses the text, offers to clamp values
 * above 0xFFFFFFFF and writes a changed value through RegistryBatch.EditValue. It stores the
 * edited copy back in vi and closes with OK only when that write succeeds.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace SolvaVel.UILibrary.Regedit
{
    public class RegEditDWORD : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxBase;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.RadioButton radioHex;
        private System.Windows.Forms.RadioButton radioDec;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Public so the caller can read the edited item after the dialog closes with OK; the
        /// constructor replaces this initial instance with the one passed in.
        /// </summary>
        public WindowsMobile.ValueItem vi = new WindowsMobile.ValueItem();



        public RegEditDWORD(WindowsMobile.ValueItem tempvi)
        {
            InitializeComponent();

            vi = tempvi;

            //设置默认值
            textBoxName.Enabled = false;
            textBoxName.Text = vi.ValueName;
            // Tag must be set before Text below, because assigning Text raises TextChanged, and
            // its handler reads Tag.ToString(). The value starts in hex, matching radioHex being
            // checked by default.
            textBoxValue.Tag = radioHex.Tag;
            textBoxValue.MaxLength = 8;
            // BitConverter.ToUInt32 reads the first four bytes of ValueData, so ValueData needs at
            // least four bytes; MaxLength 8 fits the eight hex digits of 0xFFFFFFFF.
            textBoxValue.Text = WindowsMobile.RegData.DecU2HexS(BitConverter.ToUInt32(vi.ValueData, 0));

            //设置资源dll

            this.Icon               = selmevio.ndWin32.MyPCSuite.MyResourceDLL.GetIcon("iPhone");
            // The '#' placeholder texts set by InitializeComponent are replaced here with strings
            // from the resource instance.
            this.Text               = selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.EditDWORD.Text");
            this.btnOK.Text         = selmevio.ndWin32.Resource.GetInstance().GetString("Common.Button.OK"); 
            this.btnCancel.Text     = selmevio.ndWin32.Resource.GetInstance().GetString("Common.Button.Cancel"); 
            this.labelName.Text     = selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Label.NumericalValueName");
            this.labelValue.Text    = selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Label.NumericalValueData");
            this.groupBoxBase.Text  = selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.GroupBox.Base");
            this.radioHex.Text      = selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.RadioButton.Hex");
            this.radioDec.Text      = selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.RadioButton.Decimal");
        }

        /// <summary>
        /// Lets the caller choose which of the two text boxes can be edited, overriding the
        /// constructor's disabling of the name box.
        /// </summary>
        public void SetCtrlEnabled(bool bName, bool bValue)
        {
            textBoxName.Enabled = bName;
            textBoxValue.Enabled = bValue;
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        /// <param name="strTag">控件方式</param>
        private void SetCtrl(string strTag)
        {
            // Tag is switched first so that TextChanged, raised by the text rewrites below,
            // filters with the new base.
            textBoxValue.Tag = strTag;
            if (strTag == "hex")
            {
                if (textBoxValue.Text.Length > 0)
                {
                    ulong iValue = WindowsMobile.RegData.DecS2DecU(textBoxValue.Text);
                    // Decimal text can exceed 32 bits, e.g. "9999999999"; the user may clamp it to
                    // 0xFFFFFFFF or stay in decimal.
                    if (iValue > 0xFFFFFFFF)
                    {
                        if (DialogResult.Yes == MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Message.IsContinue"), selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Message.Overflow"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                        {
                            iValue = 0xFFFFFFFF;
                        }
                        else
                        {
                            // Declining restores decimal mode. The handler is detached while
                            // radioDec is checked so that SetCtrl is not re-entered for decimal,
                            // which would convert text that is still decimal as if it were hex.
                            // radioHex becoming unchecked is ignored, because the handler acts
                            // only on the checked button.
                            textBoxValue.Tag = radioDec.Tag;
                            radioDec.CheckedChanged -= new EventHandler(radioHex_CheckedChanged);
                            radioDec.Checked = true;
                            radioDec.CheckedChanged += new EventHandler(radioHex_CheckedChanged);
                            return;
                        }
                    }
                    // Hex input is limited to 8 digits, enough for FFFFFFFF.
                    textBoxValue.MaxLength = 8;
                    textBoxValue.Text = WindowsMobile.RegData.DecU2HexS(iValue);
                }
            }
            else
            {
                // Decimal allows 10 digits, the length of 4294967295; this also admits values
                // above 32 bits, which the overflow checks catch.
                textBoxValue.MaxLength = 10;
                if (textBoxValue.Text.Length > 0)
                {
                    textBoxValue.Text = WindowsMobile.RegData.HexS2DecS(textBoxValue.Text);
                }
            }
        }

        /// <summary>
        /// 清除输入非法字符
        /// </summary>
        /// <param name="strValue">输入字符</param>
        /// <param name="isHex">是否是hex对象.true:hex,false:decimal</param>
        /// <returns></returns>
        private string ClearText(string strValue, bool isHex)
        {
            // Strips everything outside the allowed character set, which catches pasted text that
            // KeyPress does not see.
            if (isHex)
            {
                return Regex.Replace(strValue, "[^0-9|a-f|A-F]", "");
            }
            else
            {
                return Regex.Replace(strValue, "[^0-9]", "");
            }
        }
        #region 控件事件

        private void radioHex_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton ctrl = (RadioButton)sender;
            if (ctrl.Checked)
            {
                // Both radio buttons share this handler; the Tag of the checked button, "hex" or
                // "decimal", picks the target base.
                SetCtrl(ctrl.Tag.ToString().ToLower());
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            if (ctrl.Tag.ToString().ToLower() == "hex")
            {
                ctrl.Text = ClearText(ctrl.Text, true);
            }
            else
            {
                ctrl.Text = ClearText(ctrl.Text, false);
            }
        }

        private void textBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            // Every key is suppressed unless it is a digit, a hex letter while in hex mode, or
            // backspace (0x08).
            e.Handled = !((e.KeyChar >= '0') & (e.KeyChar <= '9'));
            if (ctrl.Tag.ToString().ToLower() == "hex")
            {
                if ((e.KeyChar >= 'a') & (e.KeyChar <= 'f')) 
                {
                    e.Handled = false;
                }
                if ((e.KeyChar >= 'A') & (e.KeyChar <= 'F')) 
                {
                    e.Handled = false;
                }
            }

            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ulong iNewValue = 0;
            ulong iOldValue = BitConverter.ToUInt32(vi.ValueData, 0);
            if (textBoxValue.Tag.ToString().ToLower() == "hex")
            {
                // MaxLength caps hex input at 8 digits, so no overflow check is made on this
                // branch.
                iNewValue = WindowsMobile.RegData.HexS2DecU(textBoxValue.Text);
            }
            else
            {
                iNewValue = WindowsMobile.RegData.DecS2DecU(textBoxValue.Text);
                if (iNewValue > 0xFFFFFFFF)
                {
                    if (DialogResult.Yes == MessageBox.Show( selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Message.IsContinue"),
                                                             selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Message.Overflow"),
                                                             MessageBoxButtons.YesNo, 
                                                             MessageBoxIcon.Warning, 
                                                             MessageBoxDefaultButton.Button2))
                    {
                        iNewValue = 0xFFFFFFFF;
                    }
                    else
                    {
                        // Declining the clamp returns without setting DialogResult, so the dialog
                        // stays open for correction.
                        return;
                    }
                }
            }

            // An unchanged value closes the dialog with Cancel and writes nothing.
            if (iNewValue != iOldValue)
            {
                WindowsMobile.RegistryBatch regmgr = new WindowsMobile.RegistryBatch();

                // The edit goes to a clone so that vi keeps the old data if EditValue reports
                // failure; BitConverter.GetBytes on the uint yields four bytes.
                WindowsMobile.ValueItem vi1 = vi.Clone();
                vi1.ValueData = BitConverter.GetBytes((uint)iNewValue);
                if (regmgr.EditValue(vi1))
                {
                    vi = vi1;
                    // Setting DialogResult closes a dialog shown with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("RegEdit.Message.CheckPurview"), selmevio.ndWin32.Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 公共

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region code

        /// <summary>
        /// The radio buttons share one CheckedChanged handler, and their Tags, "hex" and "decimal",
        /// are the strings that SetCtrl and the text handlers compare against; radioHex starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxBase = new System.Windows.Forms.GroupBox();
            this.radioDec = new System.Windows.Forms.RadioButton();
            this.radioHex = new System.Windows.Forms.RadioButton();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.Controls.Add(this.radioDec);
            this.groupBoxBase.Controls.Add(this.radioHex);
            this.groupBoxBase.Location = new System.Drawing.Point(173, 54);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Size = new System.Drawing.Size(149, 71);
            this.groupBoxBase.TabIndex = 7;
            this.groupBoxBase.TabStop = false;
            this.groupBoxBase.Text = "#基数";
            // 
            // radioDec
            // 
            this.radioDec.AutoSize = true;
            this.radioDec.Location = new System.Drawing.Point(7, 43);
            this.radioDec.Name = "radioDec";
            this.radioDec.Size = new System.Drawing.Size(83, 16);
            this.radioDec.TabIndex = 0;
            this.radioDec.Tag = "decimal";
            this.radioDec.Text = "#十进制(&D)";
            this.radioDec.UseVisualStyleBackColor = true;
            this.radioDec.CheckedChanged += new System.EventHandler(this.radioHex_CheckedChanged);
            // 
            // radioHex
            // 
            this.radioHex.AutoSize = true;
            this.radioHex.Checked = true;
            this.radioHex.Location = new System.Drawing.Point(7, 21);
            this.radioHex.Name = "radioHex";
            this.radioHex.Size = new System.Drawing.Size(95, 16);
            this.radioHex.TabIndex = 0;
            this.radioHex.TabStop = true;
            this.radioHex.Tag = "hex";
            this.radioHex.Text = "#十六进制(&H)";
            this.radioHex.UseVisualStyleBackColor = true;
            this.radioHex.CheckedChanged += new System.EventHandler(this.radioHex_CheckedChanged);
            // 
            // textBoxValue
            // 
            this.textBoxValue.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBoxValue.Location = new System.Drawing.Point(14, 71);
            this.textBoxValue.MaxLength = 10;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(153, 21);
            this.textBoxValue.TabIndex = 6;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValue_KeyPress);
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBoxName.Location = new System.Drawing.Point(14, 27);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(308, 21);
            this.textBoxName.TabIndex = 5;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(12, 54);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(65, 12);
            this.labelValue.TabIndex = 3;
            this.labelValue.Text = "#数值数据:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 9);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(65, 12);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "#数值名称:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(173, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "#确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(252, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "#取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RegEditDWORD
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 164);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxBase);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegEditDWORD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "#编辑 DWORD (32 位)值";
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
