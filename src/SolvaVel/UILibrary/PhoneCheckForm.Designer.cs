using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary
{
    partial class PhoneCheckForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneCheckForm));
            this.btnManual = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnOK = new selmevio.ndWin32.ndPictureButton(this.components);
            this.picBoxPhone = new System.Windows.Forms.PictureBox();
            this.lblInsertPhone = new System.Windows.Forms.Label();
            this.lblSupport = new System.Windows.Forms.Label();
            this.picBoxBand = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBand)).BeginInit();
            this.SuspendLayout();
            //
            // btn_close
            //
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(621, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            //
            // btn_maximize
            //
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(592, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            //
            // btn_minimize
            //
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(561, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            //
            // btnManual
            //
            this.btnManual.BackColor = System.Drawing.Color.Transparent;
            this.btnManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManual.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnManual.Image = null;
            this.btnManual.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnManual.LabelText = "#手动选择";
            this.btnManual.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnManual.LabelTextColor = System.Drawing.Color.White;
            this.btnManual.Location = new System.Drawing.Point(501, 591);
            this.btnManual.MouseDownImage = null;
            this.btnManual.MouseHoverImage = null;
            this.btnManual.MouseLeaveImage = null;
            this.btnManual.Name = "btnManual";
            this.btnManual.ndAutoSize = true;
            this.btnManual.ndGuiPositionData = "0,0,0,0";
            this.btnManual.Size = new System.Drawing.Size(70, 25);
            this.btnManual.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnManual.TabIndex = 56;
            this.btnManual.TabStop = false;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            //
            // btnOK
            //
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Image = null;
            this.btnOK.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.LabelText = "#确认";
            this.btnOK.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.LabelTextColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(588, 591);
            this.btnOK.MouseDownImage = null;
            this.btnOK.MouseHoverImage = null;
            this.btnOK.MouseLeaveImage = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.ndAutoSize = true;
            this.btnOK.ndGuiPositionData = "0,0,0,0";
            this.btnOK.Size = new System.Drawing.Size(70, 25);
            this.btnOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOK.TabIndex = 57;
            this.btnOK.TabStop = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // picBoxPhone
            //
            this.picBoxPhone.BackColor = System.Drawing.Color.White;
            this.picBoxPhone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxPhone.Location = new System.Drawing.Point(255, 61);
            this.picBoxPhone.Name = "picBoxPhone";
            this.picBoxPhone.Size = new System.Drawing.Size(144, 159);
            this.picBoxPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxPhone.TabIndex = 58;
            this.picBoxPhone.TabStop = false;
            this.picBoxPhone.Click += new System.EventHandler(this.btnOK_Click);
            //
            // lblInsertPhone
            //
            this.lblInsertPhone.BackColor = System.Drawing.Color.White;
            this.lblInsertPhone.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInsertPhone.Location = new System.Drawing.Point(32, 223);
            this.lblInsertPhone.Name = "lblInsertPhone";
            this.lblInsertPhone.Size = new System.Drawing.Size(608, 26);
            this.lblInsertPhone.TabIndex = 59;
            this.lblInsertPhone.Text = "请插入您原来的手机";
            this.lblInsertPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblSupport
            //
            this.lblSupport.BackColor = System.Drawing.Color.White;
            this.lblSupport.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSupport.Location = new System.Drawing.Point(29, 272);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(618, 43);
            this.lblSupport.TabIndex = 60;
            this.lblSupport.Text = "#一键转机支持以下操作系统及对应品牌机型：";
            //
            // picBoxBand
            //
            this.picBoxBand.BackColor = System.Drawing.Color.White;
            this.picBoxBand.Location = new System.Drawing.Point(34, 318);
            this.picBoxBand.Name = "picBoxBand";
            this.picBoxBand.Size = new System.Drawing.Size(606, 248);
            this.picBoxBand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxBand.TabIndex = 61;
            this.picBoxBand.TabStop = false;
            this.picBoxBand.Click += new System.EventHandler(this.picBoxBand_Click);
            //
            // PhoneCheckForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(670, 628);
            this.Controls.Add(this.picBoxBand);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.lblInsertPhone);
            this.Controls.Add(this.picBoxPhone);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnManual);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PhoneCheckForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.PhoneCheckForm_Load);
            this.Resize += new System.EventHandler(this.PhoneCheckForm_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.btnManual, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.picBoxPhone, 0);
            this.Controls.SetChildIndex(this.lblInsertPhone, 0);
            this.Controls.SetChildIndex(this.lblSupport, 0);
            this.Controls.SetChildIndex(this.picBoxBand, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ndPictureButton btnManual;
        private ndPictureButton btnOK;
        private PictureBox picBoxPhone;
        private Label lblInsertPhone;
        private Label lblSupport;
        private PictureBox picBoxBand;



    }
}
