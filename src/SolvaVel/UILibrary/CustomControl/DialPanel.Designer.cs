using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Microsoft.VisualBasic;
using selmevio.ndWin32;
using selmevio.ndWin32.MyPCSuite;
using WindowsComputer;
using WindowsMobile;
using SolvaVel.UILibrary.Properties;

namespace SolvaVel.UILibrary.CustomControl
{
    //*********************************************
    // 拨号按键面板控件
    //*********************************************
    partial class DialPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialPanel));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picBoxS2 = new System.Windows.Forms.PictureBox();
            this.picBoxP2 = new System.Windows.Forms.PictureBox();
            this.picBoxS1 = new System.Windows.Forms.PictureBox();
            this.picBoxM2 = new System.Windows.Forms.PictureBox();
            this.picBoxH1 = new System.Windows.Forms.PictureBox();
            this.picBoxH2 = new System.Windows.Forms.PictureBox();
            this.picBoxP1 = new System.Windows.Forms.PictureBox();
            this.picBoxM1 = new System.Windows.Forms.PictureBox();
            this.btn1 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn2 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn3 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnBack = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn4 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn5 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn6 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnContact = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn7 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn8 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn9 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnClog = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnX = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btn0 = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnJ = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnCall = new selmevio.ndWin32.ndPictureButton(this.components);
            this.timer0ToPlus = new System.Windows.Forms.Timer(this.components);
            this.timerBackAll = new System.Windows.Forms.Timer(this.components);
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerDial = new System.Windows.Forms.Timer(this.components);
            this.lvwList = new FocusListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCall)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.flowLayoutPanel1.Controls.Add(this.panel);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.btn1);
            this.flowLayoutPanel1.Controls.Add(this.btn2);
            this.flowLayoutPanel1.Controls.Add(this.btn3);
            this.flowLayoutPanel1.Controls.Add(this.btnBack);
            this.flowLayoutPanel1.Controls.Add(this.btn4);
            this.flowLayoutPanel1.Controls.Add(this.btn5);
            this.flowLayoutPanel1.Controls.Add(this.btn6);
            this.flowLayoutPanel1.Controls.Add(this.btnContact);
            this.flowLayoutPanel1.Controls.Add(this.btn7);
            this.flowLayoutPanel1.Controls.Add(this.btn8);
            this.flowLayoutPanel1.Controls.Add(this.btn9);
            this.flowLayoutPanel1.Controls.Add(this.btnClog);
            this.flowLayoutPanel1.Controls.Add(this.btnX);
            this.flowLayoutPanel1.Controls.Add(this.btn0);
            this.flowLayoutPanel1.Controls.Add(this.btnJ);
            this.flowLayoutPanel1.Controls.Add(this.btnCall);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(317, 296);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(42)))), ((int)(((byte)(85)))));
            this.panel.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.Dialer_BkgdP;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel.Controls.Add(this.labelInfo);
            this.panel.Controls.Add(this.labelNumber);
            this.panel.Location = new System.Drawing.Point(1, 1);
            this.panel.Margin = new System.Windows.Forms.Padding(1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(315, 74);
            this.panel.TabIndex = 3;
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                   | System.Windows.Forms.AnchorStyles.Left)
                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo.AutoEllipsis = true;
            this.labelInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Margin = new System.Windows.Forms.Padding(0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(315, 74);
            this.labelInfo.TabIndex = 3;
            this.labelInfo.Tag = "";
            this.labelInfo.Text = "呼出：13888888888";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInfo.Visible = false;
            this.labelInfo.Click += new System.EventHandler(this.labelNumber_Click);
            // 
            // labelNumber
            // 
            this.labelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                   | System.Windows.Forms.AnchorStyles.Left)
                                                  | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNumber.AutoEllipsis = true;
            this.labelNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelNumber.Font = new System.Drawing.Font("宋体", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelNumber.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNumber.Location = new System.Drawing.Point(0, 0);
            this.labelNumber.Margin = new System.Windows.Forms.Padding(0);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(315, 74);
            this.labelNumber.TabIndex = 3;
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelNumber.VisibleChanged += new System.EventHandler(this.labelNumber_VisibleChanged);
            this.labelNumber.TextChanged += new System.EventHandler(this.labelNumber_TextChanged);
            this.labelNumber.Click += new System.EventHandler(this.labelNumber_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.panel2.Controls.Add(this.picBoxS2);
            this.panel2.Controls.Add(this.picBoxP2);
            this.panel2.Controls.Add(this.picBoxS1);
            this.panel2.Controls.Add(this.picBoxM2);
            this.panel2.Controls.Add(this.picBoxH1);
            this.panel2.Controls.Add(this.picBoxH2);
            this.panel2.Controls.Add(this.picBoxP1);
            this.panel2.Controls.Add(this.picBoxM1);
            this.panel2.Controls.Add(this.lvwList);
            this.panel2.Location = new System.Drawing.Point(1, 76);
            this.panel2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(315, 75);
            this.panel2.TabIndex = 4;
            // 
            // picBoxS2
            // 
            this.picBoxS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxS2.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_0;
            this.picBoxS2.Location = new System.Drawing.Point(263, 6);
            this.picBoxS2.Name = "picBoxS2";
            this.picBoxS2.Size = new System.Drawing.Size(45, 61);
            this.picBoxS2.TabIndex = 3;
            this.picBoxS2.TabStop = false;
            // 
            // picBoxP2
            // 
            this.picBoxP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxP2.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_colon;
            this.picBoxP2.Location = new System.Drawing.Point(201, 10);
            this.picBoxP2.Name = "picBoxP2";
            this.picBoxP2.Size = new System.Drawing.Size(19, 54);
            this.picBoxP2.TabIndex = 2;
            this.picBoxP2.TabStop = false;
            // 
            // picBoxS1
            // 
            this.picBoxS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxS1.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_0;
            this.picBoxS1.Location = new System.Drawing.Point(219, 6);
            this.picBoxS1.Name = "picBoxS1";
            this.picBoxS1.Size = new System.Drawing.Size(45, 61);
            this.picBoxS1.TabIndex = 1;
            this.picBoxS1.TabStop = false;
            // 
            // picBoxM2
            // 
            this.picBoxM2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxM2.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_0;
            this.picBoxM2.Location = new System.Drawing.Point(157, 6);
            this.picBoxM2.Name = "picBoxM2";
            this.picBoxM2.Size = new System.Drawing.Size(45, 61);
            this.picBoxM2.TabIndex = 0;
            this.picBoxM2.TabStop = false;
            // 
            // picBoxH1
            // 
            this.picBoxH1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxH1.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_0;
            this.picBoxH1.Location = new System.Drawing.Point(7, 6);
            this.picBoxH1.Name = "picBoxH1";
            this.picBoxH1.Size = new System.Drawing.Size(45, 61);
            this.picBoxH1.TabIndex = 0;
            this.picBoxH1.TabStop = false;
            // 
            // picBoxH2
            // 
            this.picBoxH2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxH2.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_0;
            this.picBoxH2.Location = new System.Drawing.Point(51, 6);
            this.picBoxH2.Name = "picBoxH2";
            this.picBoxH2.Size = new System.Drawing.Size(45, 61);
            this.picBoxH2.TabIndex = 0;
            this.picBoxH2.TabStop = false;
            // 
            // picBoxP1
            // 
            this.picBoxP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxP1.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_colon;
            this.picBoxP1.Location = new System.Drawing.Point(95, 10);
            this.picBoxP1.Name = "picBoxP1";
            this.picBoxP1.Size = new System.Drawing.Size(19, 54);
            this.picBoxP1.TabIndex = 0;
            this.picBoxP1.TabStop = false;
            // 
            // picBoxM1
            // 
            this.picBoxM1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.picBoxM1.Image = global::SolvaVel.UILibrary.Properties.Resources.HH_HOME_0;
            this.picBoxM1.Location = new System.Drawing.Point(113, 6);
            this.picBoxM1.Name = "picBoxM1";
            this.picBoxM1.Size = new System.Drawing.Size(45, 61);
            this.picBoxM1.TabIndex = 0;
            this.picBoxM1.TabStop = false;
            // 
            // btn1
            // 
            this.btn1.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn1up_Port;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1.Image = null;
            this.btn1.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1.LabelText = "";
            this.btn1.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn1.LabelTextColor = System.Drawing.Color.White;
            this.btn1.Location = new System.Drawing.Point(1, 152);
            this.btn1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn1.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn1dn_Port;
            this.btn1.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn1.MouseLeaveImage = null;
            this.btn1.Name = "btn1";
            this.btn1.ndAutoSize = true;
            this.btn1.ndGuiPositionData = "0,0,0,0";
            this.btn1.Size = new System.Drawing.Size(78, 35);
            this.btn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn1.TabIndex = 92;
            this.btn1.TabStop = false;
            this.btn1.Tag = "1";
            this.btn1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn2
            // 
            this.btn2.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn2up_Port;
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn2.Image = null;
            this.btn2.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn2.LabelText = "";
            this.btn2.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn2.LabelTextColor = System.Drawing.Color.White;
            this.btn2.Location = new System.Drawing.Point(80, 152);
            this.btn2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn2.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn2dn_Port;
            this.btn2.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn2.MouseLeaveImage = null;
            this.btn2.Name = "btn2";
            this.btn2.ndAutoSize = true;
            this.btn2.ndGuiPositionData = "0,0,0,0";
            this.btn2.Size = new System.Drawing.Size(78, 35);
            this.btn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn2.TabIndex = 93;
            this.btn2.TabStop = false;
            this.btn2.Tag = "2";
            this.btn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn3
            // 
            this.btn3.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn3up_Port;
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn3.Image = null;
            this.btn3.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn3.LabelText = "";
            this.btn3.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn3.LabelTextColor = System.Drawing.Color.White;
            this.btn3.Location = new System.Drawing.Point(159, 152);
            this.btn3.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn3.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn3dn_Port;
            this.btn3.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn3.MouseLeaveImage = null;
            this.btn3.Name = "btn3";
            this.btn3.ndAutoSize = true;
            this.btn3.ndGuiPositionData = "0,0,0,0";
            this.btn3.Size = new System.Drawing.Size(78, 35);
            this.btn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn3.TabIndex = 94;
            this.btn3.TabStop = false;
            this.btn3.Tag = "3";
            this.btn3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.EraseBtnup_Port;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.Image = null;
            this.btnBack.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.LabelText = "";
            this.btnBack.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBack.LabelTextColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(238, 152);
            this.btnBack.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnBack.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.EraseBtndn_Port;
            this.btnBack.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btnBack.MouseLeaveImage = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.ndAutoSize = true;
            this.btnBack.ndGuiPositionData = "0,0,0,0";
            this.btnBack.Size = new System.Drawing.Size(78, 35);
            this.btnBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnBack.TabIndex = 104;
            this.btnBack.TabStop = false;
            this.btnBack.Tag = "back";
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            // 
            // btn4
            // 
            this.btn4.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn4up_Port;
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn4.Image = null;
            this.btn4.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn4.LabelText = "";
            this.btn4.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn4.LabelTextColor = System.Drawing.Color.White;
            this.btn4.Location = new System.Drawing.Point(1, 188);
            this.btn4.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn4.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn4dn_Port;
            this.btn4.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn4.MouseLeaveImage = null;
            this.btn4.Name = "btn4";
            this.btn4.ndAutoSize = true;
            this.btn4.ndGuiPositionData = "0,0,0,0";
            this.btn4.Size = new System.Drawing.Size(78, 35);
            this.btn4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn4.TabIndex = 95;
            this.btn4.TabStop = false;
            this.btn4.Tag = "4";
            this.btn4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn5
            // 
            this.btn5.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn5up_Port;
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn5.Image = null;
            this.btn5.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn5.LabelText = "";
            this.btn5.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn5.LabelTextColor = System.Drawing.Color.White;
            this.btn5.Location = new System.Drawing.Point(80, 188);
            this.btn5.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn5.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn5dn_Port;
            this.btn5.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn5.MouseLeaveImage = null;
            this.btn5.Name = "btn5";
            this.btn5.ndAutoSize = true;
            this.btn5.ndGuiPositionData = "0,0,0,0";
            this.btn5.Size = new System.Drawing.Size(78, 35);
            this.btn5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn5.TabIndex = 96;
            this.btn5.TabStop = false;
            this.btn5.Tag = "5";
            this.btn5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn6
            // 
            this.btn6.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn6up_Port;
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn6.Image = null;
            this.btn6.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn6.LabelText = "";
            this.btn6.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn6.LabelTextColor = System.Drawing.Color.White;
            this.btn6.Location = new System.Drawing.Point(159, 188);
            this.btn6.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn6.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn6dn_Port;
            this.btn6.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn6.MouseLeaveImage = null;
            this.btn6.Name = "btn6";
            this.btn6.ndAutoSize = true;
            this.btn6.ndGuiPositionData = "0,0,0,0";
            this.btn6.Size = new System.Drawing.Size(78, 35);
            this.btn6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn6.TabIndex = 97;
            this.btn6.TabStop = false;
            this.btn6.Tag = "6";
            this.btn6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btnContact
            // 
            this.btnContact.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NoneBtnup_Port;
            this.btnContact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContact.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnContact.Image = null;
            this.btnContact.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnContact.LabelText = "#联系人";
            this.btnContact.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnContact.LabelTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(188)))), ((int)(((byte)(192)))));
            this.btnContact.Location = new System.Drawing.Point(238, 188);
            this.btnContact.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnContact.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NoneBtndn_Port;
            this.btnContact.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btnContact.MouseLeaveImage = null;
            this.btnContact.Name = "btnContact";
            this.btnContact.ndAutoSize = true;
            this.btnContact.ndGuiPositionData = "0,0,0,0";
            this.btnContact.Size = new System.Drawing.Size(78, 35);
            this.btnContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnContact.TabIndex = 106;
            this.btnContact.TabStop = false;
            this.btnContact.Tag = "contact";
            this.btnContact.Click += new System.EventHandler(this.Button_Click);
            // 
            // btn7
            // 
            this.btn7.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn7up_Port;
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn7.Image = null;
            this.btn7.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn7.LabelText = "";
            this.btn7.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn7.LabelTextColor = System.Drawing.Color.White;
            this.btn7.Location = new System.Drawing.Point(1, 224);
            this.btn7.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn7.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn7dn_Port;
            this.btn7.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn7.MouseLeaveImage = null;
            this.btn7.Name = "btn7";
            this.btn7.ndAutoSize = true;
            this.btn7.ndGuiPositionData = "0,0,0,0";
            this.btn7.Size = new System.Drawing.Size(78, 35);
            this.btn7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn7.TabIndex = 98;
            this.btn7.TabStop = false;
            this.btn7.Tag = "7";
            this.btn7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn8
            // 
            this.btn8.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn8up_Port;
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn8.Image = null;
            this.btn8.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn8.LabelText = "";
            this.btn8.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn8.LabelTextColor = System.Drawing.Color.White;
            this.btn8.Location = new System.Drawing.Point(80, 224);
            this.btn8.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn8.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn8dn_Port;
            this.btn8.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn8.MouseLeaveImage = null;
            this.btn8.Name = "btn8";
            this.btn8.ndAutoSize = true;
            this.btn8.ndGuiPositionData = "0,0,0,0";
            this.btn8.Size = new System.Drawing.Size(78, 35);
            this.btn8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn8.TabIndex = 99;
            this.btn8.TabStop = false;
            this.btn8.Tag = "8";
            this.btn8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn9
            // 
            this.btn9.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn9up_Port;
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn9.Image = null;
            this.btn9.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn9.LabelText = "";
            this.btn9.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn9.LabelTextColor = System.Drawing.Color.White;
            this.btn9.Location = new System.Drawing.Point(159, 224);
            this.btn9.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn9.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn9dn_Port;
            this.btn9.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn9.MouseLeaveImage = null;
            this.btn9.Name = "btn9";
            this.btn9.ndAutoSize = true;
            this.btn9.ndGuiPositionData = "0,0,0,0";
            this.btn9.Size = new System.Drawing.Size(78, 35);
            this.btn9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn9.TabIndex = 100;
            this.btn9.TabStop = false;
            this.btn9.Tag = "9";
            this.btn9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btnClog
            // 
            this.btnClog.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NoneBtnup_Port;
            this.btnClog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClog.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClog.Image = null;
            this.btnClog.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClog.LabelText = "#通话记录";
            this.btnClog.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClog.LabelTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(188)))), ((int)(((byte)(192)))));
            this.btnClog.Location = new System.Drawing.Point(238, 224);
            this.btnClog.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnClog.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NoneBtndn_Port;
            this.btnClog.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btnClog.MouseLeaveImage = null;
            this.btnClog.Name = "btnClog";
            this.btnClog.ndAutoSize = true;
            this.btnClog.ndGuiPositionData = "0,0,0,0";
            this.btnClog.Size = new System.Drawing.Size(78, 35);
            this.btnClog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClog.TabIndex = 105;
            this.btnClog.TabStop = false;
            this.btnClog.Tag = "history";
            this.btnClog.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnX
            // 
            this.btnX.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.StarBtnup_Port;
            this.btnX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnX.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnX.Image = null;
            this.btnX.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnX.LabelText = "";
            this.btnX.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnX.LabelTextColor = System.Drawing.Color.White;
            this.btnX.Location = new System.Drawing.Point(1, 260);
            this.btnX.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnX.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.StarBtndn_Port;
            this.btnX.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btnX.MouseLeaveImage = null;
            this.btnX.Name = "btnX";
            this.btnX.ndAutoSize = true;
            this.btnX.ndGuiPositionData = "0,0,0,0";
            this.btnX.Size = new System.Drawing.Size(78, 35);
            this.btnX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnX.TabIndex = 101;
            this.btnX.TabStop = false;
            this.btnX.Tag = "*";
            this.btnX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btn0
            // 
            this.btn0.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn0up_Port;
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn0.Image = null;
            this.btn0.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn0.LabelText = "";
            this.btn0.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn0.LabelTextColor = System.Drawing.Color.White;
            this.btn0.Location = new System.Drawing.Point(80, 260);
            this.btn0.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btn0.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.NmBtn0dn_Port;
            this.btn0.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btn0.MouseLeaveImage = null;
            this.btn0.Name = "btn0";
            this.btn0.ndAutoSize = true;
            this.btn0.ndGuiPositionData = "0,0,0,0";
            this.btn0.Size = new System.Drawing.Size(78, 35);
            this.btn0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn0.TabIndex = 102;
            this.btn0.TabStop = false;
            this.btn0.Tag = "0";
            this.btn0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.btn0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            // 
            // btnJ
            // 
            this.btnJ.BackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.PoundBtnup_Port;
            this.btnJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJ.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJ.Image = null;
            this.btnJ.LabelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJ.LabelText = "";
            this.btnJ.LabelTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJ.LabelTextColor = System.Drawing.Color.White;
            this.btnJ.Location = new System.Drawing.Point(159, 260);
            this.btnJ.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnJ.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.PoundBtndn_Port;
            this.btnJ.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.HH_grand_mail;
            this.btnJ.MouseLeaveImage = null;
            this.btnJ.Name = "btnJ";
            this.btnJ.ndAutoSize = true;
            this.btnJ.ndGuiPositionData = "0,0,0,0";
            this.btnJ.Size = new System.Drawing.Size(78, 35);
            this.btnJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnJ.TabIndex = 103;
            this.btnJ.TabStop = false;
            this.btnJ.Tag = "#";
            this.btnJ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            // 
            // btnCall
            // 
            this.btnCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCall.BackColor = System.Drawing.Color.Transparent;
            this.btnCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCall.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCall.Image = global::SolvaVel.UILibrary.Properties.Resources.CallButton;
            this.btnCall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCall.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnCall.LabelText = "";
            this.btnCall.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCall.LabelTextColor = System.Drawing.Color.White;
            this.btnCall.Location = new System.Drawing.Point(238, 260);
            this.btnCall.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnCall.MouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.CallButton_d;
            this.btnCall.MouseHoverImage = global::SolvaVel.UILibrary.Properties.Resources.CallButton_h;
            this.btnCall.MouseLeaveImage = global::SolvaVel.UILibrary.Properties.Resources.CallButton;
            this.btnCall.Name = "btnCall";
            this.btnCall.ndAutoSize = false;
            this.btnCall.ndGuiPositionData = "0,0,0,0";
            this.btnCall.Size = new System.Drawing.Size(78, 35);
            this.btnCall.TabIndex = 91;
            this.btnCall.TabStop = false;
            this.btnCall.Tag = "call";
            this.btnCall.Click += new System.EventHandler(this.picBoxButton_Click);
            // 
            // timer0ToPlus
            // 
            this.timer0ToPlus.Interval = 800;
            this.timer0ToPlus.Tick += new System.EventHandler(this.timer0ToPlus_Tick);
            // 
            // timerBackAll
            // 
            this.timerBackAll.Interval = 1000;
            this.timerBackAll.Tick += new System.EventHandler(this.timerBackAll_Tick);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "contact");
            // 
            // timerDial
            // 
            this.timerDial.Interval = 1000;
            this.timerDial.Tick += new System.EventHandler(this.timerDial_Tick);
            // 
            // lvwList
            // 
            this.lvwList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.lvwList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwList.ForeColor = System.Drawing.Color.White;
            this.lvwList.FullRowSelect = true;
            this.lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwList.HideSelection = false;
            this.lvwList.LabelWrap = false;
            this.lvwList.Location = new System.Drawing.Point(0, 0);
            this.lvwList.Margin = new System.Windows.Forms.Padding(0);
            this.lvwList.MultiSelect = false;
            this.lvwList.Name = "lvwList";
            this.lvwList.Size = new System.Drawing.Size(315, 75);
            this.lvwList.TabIndex = 4;
            this.lvwList.UseCompatibleStateImageBehavior = false;
            this.lvwList.View = System.Windows.Forms.View.Details;
            this.lvwList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwList_MouseDoubleClick);
            this.lvwList.VisibleChanged += new System.EventHandler(this.lvwList_VisibleChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 184;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 112;
            // 
            // DialPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "DialPanel";
            this.Size = new System.Drawing.Size(345, 360);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCall)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Panel panel;
        private FocusListView lvwList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timer0ToPlus;
        private System.Windows.Forms.Timer timerBackAll;
        private System.Windows.Forms.Label labelInfo;
        internal System.Windows.Forms.ImageList ImageList1;
        private selmevio.ndWin32.ndPictureButton btn1;
        private selmevio.ndWin32.ndPictureButton btn2;
        private selmevio.ndWin32.ndPictureButton btn3;
        private selmevio.ndWin32.ndPictureButton btn4;
        private selmevio.ndWin32.ndPictureButton btn5;
        private selmevio.ndWin32.ndPictureButton btn6;
        private selmevio.ndWin32.ndPictureButton btn7;
        private selmevio.ndWin32.ndPictureButton btn8;
        private selmevio.ndWin32.ndPictureButton btn9;
        private selmevio.ndWin32.ndPictureButton btnX;
        private selmevio.ndWin32.ndPictureButton btn0;
        private selmevio.ndWin32.ndPictureButton btnJ;
        private selmevio.ndWin32.ndPictureButton btnBack;
        private selmevio.ndWin32.ndPictureButton btnClog;
        private selmevio.ndWin32.ndPictureButton btnCall;
        private selmevio.ndWin32.ndPictureButton btnContact;
        private System.Windows.Forms.Timer timerDial;
        private System.Windows.Forms.PictureBox picBoxH1;
        private System.Windows.Forms.PictureBox picBoxM2;
        private System.Windows.Forms.PictureBox picBoxH2;
        private System.Windows.Forms.PictureBox picBoxM1;
        private System.Windows.Forms.PictureBox picBoxP1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picBoxS2;
        private System.Windows.Forms.PictureBox picBoxP2;
        private System.Windows.Forms.PictureBox picBoxS1;
    }
}
