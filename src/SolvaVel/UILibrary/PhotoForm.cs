/*
 * Lists the pictures kept in folders of a connected Windows Mobile device, and lets the user add,
 * edit, delete, view, export, drag out or drop in photos, or set one as wallpaper or as a contact
 * picture. GetDeviceFavorites gathers the folders (device My Pictures, a DCIM folder on a flash
 * card and a pipe-separated registry list), and they fill tvw_favorites. Selecting a node runs
 * LoadPhoto, which reads the device listing, keeps image files and fills lvPhotos with items whose
 * Tag is a CopyStruct pairing the device path with a local cache path under localPhotoFolder.
 * Thumbnails are left to an ImageLoader, and IsCorrectFile and WriteCacheFile track cache
 * freshness per local folder in a Thumbs.ndf INI file. Copies through deviceFileHelper report to
 * deviceFile_CopyEvent, which drives whatever bar is in m_progressBar, so callers set that field
 * before a copy and clear it after; transfersFlag also makes it cache each uploaded picture and
 * add its thumbnail.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WindowsMobile;
using SolvaVel.UILibrary.Wallpaper;
using Microsoft.Win32;
using selmevio.ndWin32;
using PriviZo.Windows.Controls;
using PriviZo.SDK.Utility;
using SolvaVel.UILibrary.Files;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// 照片界面。
    /// </summary>
    public class PhotoForm : GuiBaseForm, UIForm.IPhotoSource
    {
        /// <summary>
        /// Container for the non-control components created in InitializeComponent (image list,
        /// exit button, context menu); Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriviZo.Windows.Controls.ndButton btn_add;
        private PriviZo.Windows.Controls.ndButton btn_delete;
        private PriviZo.Windows.Controls.ndButton btn_edit;
        private PriviZo.Windows.Controls.ndButton btn_view;
        private PriviZo.Windows.Controls.ndButton btn_more;
        private System.Windows.Forms.Panel panel2;
        internal PriviZo.Windows.Controls.ndButton btn_selectNone;
        internal PriviZo.Windows.Controls.ndButton btn_selectAll;
        internal PriviZo.Windows.Controls.ndButton btn_reselect;
        private System.Windows.Forms.Label lbl_state;
        private selmevio.ndWin32.ndPictureButton btnExit;
        private PriviZo.Windows.Controls.ndButton btnSet;
        private System.Windows.Forms.ImageList imageList1;
        private PriviZo.Windows.Controls.ndLayoutContainer ndLayoutContainer1;
        private selmevio.ndWin32.ndProgressBar ndProgressBar1;
        private PriviZo.Windows.Controls.ndTreeView tvw_favorites;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPicType;
        private System.Windows.Forms.Label lblTxtPicSize;
        private System.Windows.Forms.Label lblTxtCreateTime;
        private System.Windows.Forms.Label lblTxtPicType;
        private System.Windows.Forms.Label lblPicSize;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTxtPicName;
        private System.Windows.Forms.Label lblPicName;
        /// <summary>
        /// Virtual-mode picture list; each ImageItems entry carries a CopyStruct in its Tag, and
        /// every by-index method below reads that Tag.
        /// </summary>
        public ImageListView lvPhotos;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tlspLookImg;
        private System.Windows.Forms.ToolStripMenuItem tlspEditImg;
        private System.Windows.Forms.ToolStripMenuItem tlspDelImg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tslBtnAddToCategories;
        private System.Windows.Forms.ToolStripMenuItem tlspSetWallPaper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tlspAllSelect;
        private System.Windows.Forms.ToolStripMenuItem tlspNoSelect;
        private System.Windows.Forms.ToolStripMenuItem tlspInvSelect;
        private System.Windows.Forms.ToolStripMenuItem tlsSetHeadPicture;
        private selmevio.ndWin32.Resource Resource;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the loader, FileHelper instances and
            // the transfer window are not disposed in this method.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoForm));
            this.btn_add = new PriviZo.Windows.Controls.ndButton();
            this.btn_delete = new PriviZo.Windows.Controls.ndButton();
            this.btn_edit = new PriviZo.Windows.Controls.ndButton();
            this.btn_view = new PriviZo.Windows.Controls.ndButton();
            this.btn_more = new PriviZo.Windows.Controls.ndButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSet = new PriviZo.Windows.Controls.ndButton();
            this.btn_selectNone = new PriviZo.Windows.Controls.ndButton();
            this.btn_selectAll = new PriviZo.Windows.Controls.ndButton();
            this.btn_reselect = new PriviZo.Windows.Controls.ndButton();
            this.lbl_state = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnExit = new selmevio.ndWin32.ndPictureButton(this.components);
            this.ndLayoutContainer1 = new PriviZo.Windows.Controls.ndLayoutContainer();
            this.tvw_favorites = new PriviZo.Windows.Controls.ndTreeView();
            this.lvPhotos = new ImageListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlspLookImg = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspEditImg = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspDelImg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslBtnAddToCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsSetHeadPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspSetWallPaper = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlspAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspNoSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspInvSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTxtPicName = new System.Windows.Forms.Label();
            this.lblPicName = new System.Windows.Forms.Label();
            this.lblTxtPicSize = new System.Windows.Forms.Label();
            this.lblTxtCreateTime = new System.Windows.Forms.Label();
            this.lblTxtPicType = new System.Windows.Forms.Label();
            this.lblPicSize = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblPicType = new System.Windows.Forms.Label();
            this.ndProgressBar1 = new selmevio.ndWin32.ndProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_more)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_selectNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_selectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_reselect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            this.ndLayoutContainer1.Panel1.SuspendLayout();
            this.ndLayoutContainer1.Panel2.SuspendLayout();
            this.ndLayoutContainer1.Panel3.SuspendLayout();
            this.ndLayoutContainer1.PanelStatus.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = null;
            this.btn_close.Location = new System.Drawing.Point(751, 0);
            this.btn_close.MouseDownImage = null;
            this.btn_close.MouseHoverImage = null;
            this.btn_close.MouseLeaveImage = null;
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = null;
            this.btn_maximize.Location = new System.Drawing.Point(722, 0);
            this.btn_maximize.MouseDownImage = null;
            this.btn_maximize.MouseHoverImage = null;
            this.btn_maximize.MouseLeaveImage = null;
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = null;
            this.btn_minimize.Location = new System.Drawing.Point(691, 0);
            this.btn_minimize.MouseDownImage = null;
            this.btn_minimize.MouseHoverImage = null;
            this.btn_minimize.MouseLeaveImage = null;
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // btn_add
            // 
            this.btn_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(211)))));
            this.btn_add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add.Location = new System.Drawing.Point(0, 7);
            this.btn_add.Name = "btn_add";
            this.btn_add.ndAutoSize = false;
            this.btn_add.ndIconHoldPlace = true;
            this.btn_add.ndIconImage = null;
            this.btn_add.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_add.ndIconMore = false;
            this.btn_add.ndImageMouseDown = null;
            this.btn_add.ndImageMouseHover = null;
            this.btn_add.ndImageMouseLeave = null;
            this.btn_add.ndShowToolTipOnButton = false;
            this.btn_add.ndSplit = "3,3,3,3";
            this.btn_add.ndText = "#添加";
            this.btn_add.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_add.ndTextColor = System.Drawing.Color.White;
            this.btn_add.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add.ndToolTip = "";
            this.btn_add.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_add.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_add.Size = new System.Drawing.Size(70, 23);
            this.btn_add.TabIndex = 42;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(211)))));
            this.btn_delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_delete.Location = new System.Drawing.Point(279, 7);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.ndAutoSize = false;
            this.btn_delete.ndIconHoldPlace = true;
            this.btn_delete.ndIconImage = null;
            this.btn_delete.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_delete.ndIconMore = false;
            this.btn_delete.ndImageMouseDown = null;
            this.btn_delete.ndImageMouseHover = null;
            this.btn_delete.ndImageMouseLeave = null;
            this.btn_delete.ndShowToolTipOnButton = false;
            this.btn_delete.ndSplit = "3,3,3,3";
            this.btn_delete.ndText = "#删除";
            this.btn_delete.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_delete.ndTextColor = System.Drawing.Color.White;
            this.btn_delete.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_delete.ndToolTip = "";
            this.btn_delete.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_delete.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_delete.Size = new System.Drawing.Size(70, 23);
            this.btn_delete.TabIndex = 42;
            this.btn_delete.TabStop = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(211)))));
            this.btn_edit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_edit.Location = new System.Drawing.Point(203, 7);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.ndAutoSize = false;
            this.btn_edit.ndIconHoldPlace = true;
            this.btn_edit.ndIconImage = null;
            this.btn_edit.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_edit.ndIconMore = false;
            this.btn_edit.ndImageMouseDown = null;
            this.btn_edit.ndImageMouseHover = null;
            this.btn_edit.ndImageMouseLeave = null;
            this.btn_edit.ndShowToolTipOnButton = false;
            this.btn_edit.ndSplit = "3,3,3,3";
            this.btn_edit.ndText = "#编辑";
            this.btn_edit.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_edit.ndTextColor = System.Drawing.Color.White;
            this.btn_edit.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_edit.ndToolTip = "";
            this.btn_edit.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_edit.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_edit.Size = new System.Drawing.Size(70, 23);
            this.btn_edit.TabIndex = 42;
            this.btn_edit.TabStop = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // btn_view
            // 
            this.btn_view.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(211)))));
            this.btn_view.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_view.Location = new System.Drawing.Point(355, 7);
            this.btn_view.Name = "btn_view";
            this.btn_view.ndAutoSize = false;
            this.btn_view.ndIconHoldPlace = true;
            this.btn_view.ndIconImage = null;
            this.btn_view.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_view.ndIconMore = false;
            this.btn_view.ndImageMouseDown = null;
            this.btn_view.ndImageMouseHover = null;
            this.btn_view.ndImageMouseLeave = null;
            this.btn_view.ndShowToolTipOnButton = false;
            this.btn_view.ndSplit = "3,3,3,3";
            this.btn_view.ndText = "#查看";
            this.btn_view.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_view.ndTextColor = System.Drawing.Color.White;
            this.btn_view.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_view.ndToolTip = "";
            this.btn_view.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_view.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_view.Size = new System.Drawing.Size(70, 23);
            this.btn_view.TabIndex = 42;
            this.btn_view.TabStop = false;
            this.btn_view.Click += new System.EventHandler(this.btn_view_Click);
            // 
            // btn_more
            // 
            this.btn_more.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(211)))));
            this.btn_more.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_more.Location = new System.Drawing.Point(431, 7);
            this.btn_more.Name = "btn_more";
            this.btn_more.ndAutoSize = false;
            this.btn_more.ndIconHoldPlace = true;
            this.btn_more.ndIconImage = null;
            this.btn_more.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_more.ndIconMore = true;
            this.btn_more.ndImageMouseDown = null;
            this.btn_more.ndImageMouseHover = null;
            this.btn_more.ndImageMouseLeave = null;
            this.btn_more.ndShowToolTipOnButton = false;
            this.btn_more.ndSplit = "3,3,3,3";
            this.btn_more.ndText = "#更多";
            this.btn_more.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_more.ndTextColor = System.Drawing.Color.White;
            this.btn_more.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_more.ndToolTip = "";
            this.btn_more.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_more.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_more.Size = new System.Drawing.Size(70, 23);
            this.btn_more.TabIndex = 42;
            this.btn_more.TabStop = false;
            this.btn_more.Click += new System.EventHandler(this.btn_more_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnSet);
            this.panel2.Controls.Add(this.btn_edit);
            this.panel2.Controls.Add(this.btn_view);
            this.panel2.Controls.Add(this.btn_delete);
            this.panel2.Controls.Add(this.btn_add);
            this.panel2.Controls.Add(this.btn_more);
            this.panel2.Location = new System.Drawing.Point(15, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(770, 36);
            this.panel2.TabIndex = 43;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(199)))), ((int)(((byte)(211)))));
            this.btnSet.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.Location = new System.Drawing.Point(507, 7);
            this.btnSet.Name = "btnSet";
            this.btnSet.ndAutoSize = false;
            this.btnSet.ndIconHoldPlace = true;
            this.btnSet.ndIconImage = null;
            this.btnSet.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSet.ndIconMore = false;
            this.btnSet.ndImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.btnRed_d;
            this.btnSet.ndImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.btnRed_h;
            this.btnSet.ndImageMouseLeave = global::SolvaVel.UILibrary.Properties.Resources.btnRed;
            this.btnSet.ndShowToolTipOnButton = false;
            this.btnSet.ndSplit = "3,3,3,3";
            this.btnSet.ndText = "#设为壁纸";
            this.btnSet.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSet.ndTextColor = System.Drawing.Color.White;
            this.btnSet.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.ndToolTip = "";
            this.btnSet.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnSet.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnSet.Size = new System.Drawing.Size(85, 23);
            this.btnSet.TabIndex = 43;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btn_selectNone
            // 
            this.btn_selectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_selectNone.BackColor = System.Drawing.Color.Transparent;
            this.btn_selectNone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selectNone.Location = new System.Drawing.Point(423, 1);
            this.btn_selectNone.Name = "btn_selectNone";
            this.btn_selectNone.ndAutoSize = false;
            this.btn_selectNone.ndIconHoldPlace = true;
            this.btn_selectNone.ndIconImage = null;
            this.btn_selectNone.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_selectNone.ndIconMore = false;
            this.btn_selectNone.ndImageMouseDown = null;
            this.btn_selectNone.ndImageMouseHover = null;
            this.btn_selectNone.ndImageMouseLeave = null;
            this.btn_selectNone.ndShowToolTipOnButton = false;
            this.btn_selectNone.ndSplit = "3,3,3,3";
            this.btn_selectNone.ndText = "#不选";
            this.btn_selectNone.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_selectNone.ndTextColor = System.Drawing.Color.Black;
            this.btn_selectNone.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selectNone.ndToolTip = "";
            this.btn_selectNone.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_selectNone.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_selectNone.Size = new System.Drawing.Size(68, 21);
            this.btn_selectNone.TabIndex = 0;
            this.btn_selectNone.TabStop = false;
            this.btn_selectNone.Click += new System.EventHandler(this.btn_selectNone_Click);
            // 
            // btn_selectAll
            // 
            this.btn_selectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_selectAll.BackColor = System.Drawing.Color.Transparent;
            this.btn_selectAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selectAll.Location = new System.Drawing.Point(349, 1);
            this.btn_selectAll.Name = "btn_selectAll";
            this.btn_selectAll.ndAutoSize = false;
            this.btn_selectAll.ndIconHoldPlace = true;
            this.btn_selectAll.ndIconImage = null;
            this.btn_selectAll.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_selectAll.ndIconMore = false;
            this.btn_selectAll.ndImageMouseDown = null;
            this.btn_selectAll.ndImageMouseHover = null;
            this.btn_selectAll.ndImageMouseLeave = null;
            this.btn_selectAll.ndShowToolTipOnButton = false;
            this.btn_selectAll.ndSplit = "3,3,3,3";
            this.btn_selectAll.ndText = "#全选";
            this.btn_selectAll.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_selectAll.ndTextColor = System.Drawing.Color.Black;
            this.btn_selectAll.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selectAll.ndToolTip = "";
            this.btn_selectAll.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_selectAll.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_selectAll.Size = new System.Drawing.Size(68, 21);
            this.btn_selectAll.TabIndex = 0;
            this.btn_selectAll.TabStop = false;
            this.btn_selectAll.Click += new System.EventHandler(this.btn_selectAll_Click);
            // 
            // btn_reselect
            // 
            this.btn_reselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_reselect.BackColor = System.Drawing.Color.Transparent;
            this.btn_reselect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reselect.Location = new System.Drawing.Point(497, 1);
            this.btn_reselect.Name = "btn_reselect";
            this.btn_reselect.ndAutoSize = false;
            this.btn_reselect.ndIconHoldPlace = true;
            this.btn_reselect.ndIconImage = null;
            this.btn_reselect.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reselect.ndIconMore = false;
            this.btn_reselect.ndImageMouseDown = null;
            this.btn_reselect.ndImageMouseHover = null;
            this.btn_reselect.ndImageMouseLeave = null;
            this.btn_reselect.ndShowToolTipOnButton = false;
            this.btn_reselect.ndSplit = "3,3,3,3";
            this.btn_reselect.ndText = "#反选";
            this.btn_reselect.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reselect.ndTextColor = System.Drawing.Color.Black;
            this.btn_reselect.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reselect.ndToolTip = "";
            this.btn_reselect.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btn_reselect.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btn_reselect.Size = new System.Drawing.Size(68, 21);
            this.btn_reselect.TabIndex = 0;
            this.btn_reselect.TabStop = false;
            this.btn_reselect.Click += new System.EventHandler(this.btn_reselect_Click);
            // 
            // lbl_state
            // 
            this.lbl_state.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_state.BackColor = System.Drawing.Color.Transparent;
            this.lbl_state.Location = new System.Drawing.Point(2, 4);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(319, 12);
            this.lbl_state.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(100, 100);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("宋体", 9F);
            this.btnExit.Image = null;
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnExit.LabelText = "Exit";
            this.btnExit.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.LabelTextColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(711, 562);
            this.btnExit.MouseDownImage = null;
            this.btnExit.MouseHoverImage = null;
            this.btnExit.MouseLeaveImage = null;
            this.btnExit.Name = "btnExit";
            this.btnExit.ndAutoSize = false;
            this.btnExit.ndGuiPositionData = "0,0,0,0";
            this.btnExit.Size = new System.Drawing.Size(73, 26);
            this.btnExit.TabIndex = 107;
            this.btnExit.TabStop = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ndLayoutContainer1
            // 
            this.ndLayoutContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ndLayoutContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.ndLayoutContainer1.Button1 = true;
            this.ndLayoutContainer1.Button1Enabled = true;
            this.ndLayoutContainer1.Button2 = false;
            this.ndLayoutContainer1.Button2Enabled = false;
            this.ndLayoutContainer1.Button3 = true;
            this.ndLayoutContainer1.Button3Enabled = true;
            this.ndLayoutContainer1.Button4 = false;
            this.ndLayoutContainer1.Button4Enabled = false;
            this.ndLayoutContainer1.InfoPanelVisible = true;
            this.ndLayoutContainer1.Location = new System.Drawing.Point(15, 90);
            this.ndLayoutContainer1.Name = "ndLayoutContainer1";
            this.ndLayoutContainer1.ndInfoTitle = "Title";
            this.ndLayoutContainer1.ndStatusLeft = "";
            this.ndLayoutContainer1.ndStatusRight = "";
            this.ndLayoutContainer1.ndStatusRightIcon = null;
            this.ndLayoutContainer1.ndStatusRightVisible = true;
            this.ndLayoutContainer1.Padding = new System.Windows.Forms.Padding(1);
            // 
            // ndLayoutContainer1.Panel1
            // 
            this.ndLayoutContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(221)))), ((int)(((byte)(229)))));
            this.ndLayoutContainer1.Panel1.Controls.Add(this.tvw_favorites);
            this.ndLayoutContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.ndLayoutContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0);
            this.ndLayoutContainer1.Panel1.Name = "Panel1";
            this.ndLayoutContainer1.Panel1.Size = new System.Drawing.Size(200, 294);
            this.ndLayoutContainer1.Panel1.TabIndex = 0;
            this.ndLayoutContainer1.Panel1Width = 200;
            // 
            // ndLayoutContainer1.Panel2
            // 
            this.ndLayoutContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.ndLayoutContainer1.Panel2.Controls.Add(this.lvPhotos);
            this.ndLayoutContainer1.Panel2.Location = new System.Drawing.Point(1, 0);
            this.ndLayoutContainer1.Panel2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ndLayoutContainer1.Panel2.Name = "Panel2";
            this.ndLayoutContainer1.Panel2.Size = new System.Drawing.Size(569, 429);
            this.ndLayoutContainer1.Panel2.TabIndex = 1;
            // 
            // ndLayoutContainer1.Panel3
            // 
            this.ndLayoutContainer1.Panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.ndLayoutContainer1.Panel3.Controls.Add(this.panel1);
            this.ndLayoutContainer1.Panel3.Controls.Add(this.ndProgressBar1);
            this.ndLayoutContainer1.Panel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndLayoutContainer1.Panel3.Location = new System.Drawing.Point(0, 295);
            this.ndLayoutContainer1.Panel3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.ndLayoutContainer1.Panel3.Name = "Panel3";
            this.ndLayoutContainer1.Panel3.Size = new System.Drawing.Size(200, 134);
            this.ndLayoutContainer1.Panel3.TabIndex = 3;
            // 
            // ndLayoutContainer1.PanelStatus
            // 
            this.ndLayoutContainer1.PanelStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ndLayoutContainer1.PanelStatus.BackgroundImage")));
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.lbl_state);
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.btn_reselect);
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.btn_selectAll);
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.btn_selectNone);
            this.ndLayoutContainer1.PanelStatus.Location = new System.Drawing.Point(1, 429);
            this.ndLayoutContainer1.PanelStatus.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ndLayoutContainer1.PanelStatus.Name = "PanelStatus";
            this.ndLayoutContainer1.PanelStatus.Size = new System.Drawing.Size(569, 23);
            this.ndLayoutContainer1.PanelStatus.TabIndex = 6;
            this.ndLayoutContainer1.Size = new System.Drawing.Size(772, 454);
            this.ndLayoutContainer1.TabIndex = 108;
            this.ndLayoutContainer1.Button1_Click += new PriviZo.Windows.Controls.ndLayoutContainer.Button1_ClickEventHandler(this.ndLayoutContainer1_Button1_Click);
            // 
            // tvw_favorites
            // 
            this.tvw_favorites.AutoScroll = true;
            this.tvw_favorites.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(221)))), ((int)(((byte)(229)))));
            this.tvw_favorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvw_favorites.ImageList = null;
            this.tvw_favorites.Location = new System.Drawing.Point(0, 0);
            this.tvw_favorites.Name = "tvw_favorites";
            this.tvw_favorites.SelectedNode = null;
            this.tvw_favorites.Size = new System.Drawing.Size(200, 294);
            this.tvw_favorites.SuspendRefreshUI = false;
            this.tvw_favorites.TabIndex = 0;
            this.tvw_favorites.SelectedIndexChanged += new PriviZo.Windows.Controls.ndTreeView.SelectedIndexChangedEventHandler(this.ndTreeView1_SelectedIndexChanged);
            // 
            // lvPhotos
            // 
            this.lvPhotos.AllowDrop = true;
            this.lvPhotos.ContextMenuStrip = this.contextMenuStrip;
            this.lvPhotos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPhotos.ImageSize = new System.Drawing.Size(85, 85);
            this.lvPhotos.ItemSize = new System.Drawing.Size(90, 90);
            this.lvPhotos.LoadingImage = ((System.Drawing.Image)(resources.GetObject("lvPhotos.LoadingImage")));
            this.lvPhotos.Location = new System.Drawing.Point(0, 0);
            this.lvPhotos.Name = "lvPhotos";
            this.lvPhotos.ShowDragImage = true;
            this.lvPhotos.Size = new System.Drawing.Size(569, 429);
            this.lvPhotos.TabIndex = 1;
            this.lvPhotos.UseCompatibleStateImageBehavior = false;
            this.lvPhotos.VirtualMode = true;
            this.lvPhotos.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lvPhotos_QueryContinueDrag);
            this.lvPhotos.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPhotos_MouseDoubleClick);
            this.lvPhotos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvPhotos_MouseClick);
            this.lvPhotos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvPhotos_MouseUp);
            this.lvPhotos.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvPhotos_DragDrop);
            this.lvPhotos.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvPhotos_DragEnter);
            this.lvPhotos.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvPhotos_ItemDrag);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlspLookImg,
            this.tlspEditImg,
            this.tlspDelImg,
            this.toolStripSeparator1,
            this.tslBtnAddToCategories,
            this.tlsSetHeadPicture,
            this.tlspSetWallPaper,
            this.toolStripSeparator2,
            this.tlspAllSelect,
            this.tlspNoSelect,
            this.tlspInvSelect});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(173, 236);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // tlspLookImg
            // 
            this.tlspLookImg.Name = "tlspLookImg";
            this.tlspLookImg.Size = new System.Drawing.Size(172, 22);
            this.tlspLookImg.Tag = "LookImg";
            this.tlspLookImg.Text = "#查看图片";
            this.tlspLookImg.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // tlspEditImg
            // 
            this.tlspEditImg.Name = "tlspEditImg";
            this.tlspEditImg.Size = new System.Drawing.Size(172, 22);
            this.tlspEditImg.Tag = "EditImg";
            this.tlspEditImg.Text = "#编辑图片";
            this.tlspEditImg.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // tlspDelImg
            // 
            this.tlspDelImg.Name = "tlspDelImg";
            this.tlspDelImg.Size = new System.Drawing.Size(172, 22);
            this.tlspDelImg.Tag = "DelImg";
            this.tlspDelImg.Text = "#删除图片";
            this.tlspDelImg.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // tslBtnAddToCategories
            // 
            this.tslBtnAddToCategories.Name = "tslBtnAddToCategories";
            this.tslBtnAddToCategories.Size = new System.Drawing.Size(172, 22);
            this.tslBtnAddToCategories.Text = "#添加到图库分类";
            // 
            // tlsSetHeadPicture
            // 
            this.tlsSetHeadPicture.Name = "tlsSetHeadPicture";
            this.tlsSetHeadPicture.Size = new System.Drawing.Size(172, 22);
            this.tlsSetHeadPicture.Tag = "SetHeadPicture";
            this.tlsSetHeadPicture.Text = "#设置为联系人头像";
            this.tlsSetHeadPicture.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // tlspSetWallPaper
            // 
            this.tlspSetWallPaper.Name = "tlspSetWallPaper";
            this.tlspSetWallPaper.Size = new System.Drawing.Size(172, 22);
            this.tlspSetWallPaper.Tag = "SetWallPaper";
            this.tlspSetWallPaper.Text = "#设为壁纸";
            this.tlspSetWallPaper.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // tlspAllSelect
            // 
            this.tlspAllSelect.Name = "tlspAllSelect";
            this.tlspAllSelect.Size = new System.Drawing.Size(172, 22);
            this.tlspAllSelect.Tag = "AllSelect";
            this.tlspAllSelect.Text = "#全选";
            this.tlspAllSelect.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // tlspNoSelect
            // 
            this.tlspNoSelect.Name = "tlspNoSelect";
            this.tlspNoSelect.Size = new System.Drawing.Size(172, 22);
            this.tlspNoSelect.Tag = "NoSelect";
            this.tlspNoSelect.Text = "#不选";
            this.tlspNoSelect.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // tlspInvSelect
            // 
            this.tlspInvSelect.Name = "tlspInvSelect";
            this.tlspInvSelect.Size = new System.Drawing.Size(172, 22);
            this.tlspInvSelect.Tag = "InvSelect";
            this.tlspInvSelect.Text = "#反选";
            this.tlspInvSelect.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTxtPicName);
            this.panel1.Controls.Add(this.lblPicName);
            this.panel1.Controls.Add(this.lblTxtPicSize);
            this.panel1.Controls.Add(this.lblTxtCreateTime);
            this.panel1.Controls.Add(this.lblTxtPicType);
            this.panel1.Controls.Add(this.lblPicSize);
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.lblPicType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 134);
            this.panel1.TabIndex = 2;
            // 
            // lblTxtPicName
            // 
            this.lblTxtPicName.AutoSize = true;
            this.lblTxtPicName.Location = new System.Drawing.Point(75, 22);
            this.lblTxtPicName.Name = "lblTxtPicName";
            this.lblTxtPicName.Size = new System.Drawing.Size(0, 12);
            this.lblTxtPicName.TabIndex = 7;
            // 
            // lblPicName
            // 
            this.lblPicName.AutoSize = true;
            this.lblPicName.Location = new System.Drawing.Point(10, 22);
            this.lblPicName.Name = "lblPicName";
            this.lblPicName.Size = new System.Drawing.Size(65, 12);
            this.lblPicName.TabIndex = 6;
            this.lblPicName.Text = "#照片名字:";
            // 
            // lblTxtPicSize
            // 
            this.lblTxtPicSize.AutoSize = true;
            this.lblTxtPicSize.Location = new System.Drawing.Point(75, 100);
            this.lblTxtPicSize.Name = "lblTxtPicSize";
            this.lblTxtPicSize.Size = new System.Drawing.Size(0, 12);
            this.lblTxtPicSize.TabIndex = 5;
            // 
            // lblTxtCreateTime
            // 
            this.lblTxtCreateTime.AutoSize = true;
            this.lblTxtCreateTime.Location = new System.Drawing.Point(75, 75);
            this.lblTxtCreateTime.Name = "lblTxtCreateTime";
            this.lblTxtCreateTime.Size = new System.Drawing.Size(0, 12);
            this.lblTxtCreateTime.TabIndex = 4;
            // 
            // lblTxtPicType
            // 
            this.lblTxtPicType.AutoSize = true;
            this.lblTxtPicType.Location = new System.Drawing.Point(75, 49);
            this.lblTxtPicType.Name = "lblTxtPicType";
            this.lblTxtPicType.Size = new System.Drawing.Size(0, 12);
            this.lblTxtPicType.TabIndex = 3;
            // 
            // lblPicSize
            // 
            this.lblPicSize.AutoSize = true;
            this.lblPicSize.Location = new System.Drawing.Point(10, 100);
            this.lblPicSize.Name = "lblPicSize";
            this.lblPicSize.Size = new System.Drawing.Size(65, 12);
            this.lblPicSize.TabIndex = 2;
            this.lblPicSize.Text = "#照片大小:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(10, 75);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(65, 12);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "#创建时间:";
            // 
            // lblPicType
            // 
            this.lblPicType.AutoSize = true;
            this.lblPicType.Location = new System.Drawing.Point(10, 49);
            this.lblPicType.Name = "lblPicType";
            this.lblPicType.Size = new System.Drawing.Size(65, 12);
            this.lblPicType.TabIndex = 0;
            this.lblPicType.Text = "#照片类型:";
            // 
            // ndProgressBar1
            // 
            this.ndProgressBar1.BackColor = System.Drawing.Color.Transparent;
            this.ndProgressBar1.Location = new System.Drawing.Point(19, 56);
            this.ndProgressBar1.Maximum = 100;
            this.ndProgressBar1.Minimum = 0;
            this.ndProgressBar1.Name = "ndProgressBar1";
            this.ndProgressBar1.Size = new System.Drawing.Size(165, 18);
            this.ndProgressBar1.StateText = "";
            this.ndProgressBar1.StateTextTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ndProgressBar1.TabIndex = 0;
            this.ndProgressBar1.Text = "ndProgressBar1";
            this.ndProgressBar1.Value = 0L;
            // 
            // PhotoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.ndLayoutContainer1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PhotoForm";
            this.ndGuiPositionData = "185,70,39,73";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PhotoForm";
            this.Load += new System.EventHandler(this.PhotoForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PhotoForm_FormClosing);
            this.Resize += new System.EventHandler(this.PhotoForm_Resize);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.ndLayoutContainer1, 0);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_more)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_selectNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_selectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_reselect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            this.ndLayoutContainer1.Panel1.ResumeLayout(false);
            this.ndLayoutContainer1.Panel2.ResumeLayout(false);
            this.ndLayoutContainer1.Panel3.ResumeLayout(false);
            this.ndLayoutContainer1.PanelStatus.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 编辑图片
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool EditImageByIndex(int index)
        {
            // The index is used directly against ImageItems with no range check, unlike
            // ViewImageByIndex and DeletePhoto(int). The result is true only when the user
            // actually changed the picture and it was copied back to the device.
            return EditPhoto((CopyStruct)lvPhotos.ImageItems[index].Tag);
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="index"></param>
        public void RemoveImageByIndex(int index)
        {
            // Goes through DeletePhoto(int), which deletes the device file and drops the list item
            // only if that delete succeeds; its bool result is discarded here.
            DeletePhoto(index);
        }

        /// <summary>
        /// 查看图片
        /// </summary>
        /// <param name="index"></param>
        /// <param name="progressBar"></param>
        /// <returns></returns>
        public System.Drawing.Image ViewImageByIndex(int index,selmevio.ndWin32.ndProgressBar progressBar)
        {
            // The bound is the image count of LargeImageList rather than ImageItems, so when no
            // large image list is attached every index yields null.
            if (lvPhotos.LargeImageList == null || index < 0 || index >= lvPhotos.LargeImageList.Images.Count)
            { return null; }

            // Any exception in lookup, copy or decoding ends in the empty catch, and the method
            // falls through to return null.
            try
            {
                // Looks up the device file through the item's CopyStruct.SourceFileName, which is
                // the device-side path.
                FileItem file = WindowsMobile.FileDevice.GetFile(((CopyStruct)lvPhotos.ImageItems[index].Tag).SourceFileName);

                if (file != null)
                {
                    // The device path is appended to localPhotoFolder, so the cache mirrors the
                    // device layout; for example localPhotoFolder "C:\Data\S1\photo\" and "\My
                    // Documents\a.jpg" give "C:\Data\S1\photo\\My Documents\a.jpg".
                    string localFileName = GetLocalPath(file.FileFullPath, false);

                    // The device is read again only when the cached copy is missing or its
                    // recorded timestamps no longer match; otherwise the existing local file is
                    // reused.
                    if (!IsCorrectFile(file, localFileName))
                    {
                        // The caller's bar is put in m_progressBar before copying, because
                        // deviceFile_CopyEvent writes percentages into that field during
                        // CopyFromDevice; it is cleared straight after so later copies stop
                        // touching this bar.
                        m_progressBar = progressBar;
                        m_progressBar.Maximum = 100;
                        m_progressBar.Visible = true;
                        deviceFileHelper.CopyFromDevice(file.FileFullPath, localFileName);
                        m_progressBar.Visible = false;
                        m_progressBar = null;
                        // Records the device and local write times in Thumbs.ndf so the next
                        // IsCorrectFile call for this file returns true.
                        WriteCacheFile(file, localFileName);
                    }

                    if (System.IO.File.Exists(localFileName))
                    {
                        // Image.FromFile keeps its source file locked while the image is alive, so
                        // the image is loaded from a throwaway temp copy and the cache file stays
                        // free for EditPhoto or "clear cache" to delete.
                        string tmpImgFileName = System.IO.Path.GetTempFileName();
                        System.IO.File.Copy(localFileName, tmpImgFileName, true);

                        return System.Drawing.Image.FromFile(tmpImgFileName);
                    }
                }
            }
            catch { }

            // Reached when the device file is not found, the local copy does not exist after the
            // copy attempt, or an exception was swallowed.
            return null;
        }

        /// <summary>
        /// 进度条
        /// </summary>
        selmevio.ndWin32.ndProgressBar m_progressBar;
        /// <summary>
        /// Used by LoadPhoto to re-post itself onto the UI thread with BeginInvoke when it is
        /// called from a worker thread such as OnComplete.
        /// </summary>
        private delegate void LoadDelegate();

        /// <summary>
        /// app数据目录
        /// </summary>
        string appDataFolder;

        public System.Windows.Forms.FlowLayoutPanel flp_Content;
        /// <summary>
        /// 临时图片目录
        /// </summary>
        string tmpFoler;

        /// <summary>
        /// Root of this device's local photo cache; the constructor builds it from
        /// localPhotoFolderFormat, so it always ends in a backslash.
        /// </summary>
        string localPhotoFolder;
        /// <summary>
        /// {0} is the application data folder and {1} the device serial filter, or "0" when no
        /// device is connected.
        /// </summary>
        string localPhotoFolderFormat;
        /// <summary>
        /// Set to true only by PhotoForm_FormClosing. AddPhoto's loop and deviceFile_CopyEvent read
        /// it, the latter during copies; volatile makes the write visible to those reads even when
        /// they run on another thread.
        /// </summary>
        private volatile bool cancelLoadPhoto = false;

        /// <summary>
        /// 图片传输类
        /// </summary>
        FileHelper deviceFileHelper;

        /// <summary>
        /// 正在传图片标志
        /// </summary>
        bool transfersFlag;
        /// <summary>
        /// 设备目录
        /// </summary>
        DeviceFolder deviceFolder;

        /// <summary>
        /// 更多菜单
        /// </summary>
        ContextMenuStrip moreMenu;

        /// <summary>
        /// 图片加载器
        /// </summary>
        ImageLoader loader;

        /// <summary>
        /// 是否删除
        /// </summary>
        bool isDel;

        /// <summary>
        /// Set by lvPhotos_MouseUp to whether the mouse was released over an item;
        /// contextMenuStrip_Opening reads it to decide whether "add to category" is shown.
        /// </summary>
        bool isCheckItem;

        /// <summary>
        /// 文件处理操作
        /// </summary>
        FileTransfer fileTransfer;

        /// <summary>
        /// A second helper that serves drag-and-drop copies and is handed to FileTransfer; no
        /// CopyEvent handler is attached to it in this class, so its copies do not move the
        /// progress bar.
        /// </summary>
        FileHelper fileHelper = new FileHelper();


        /// <summary>
        /// Builds the controls first, because the loader and helpers below take lvPhotos and other
        /// fields that InitializeComponent creates.
        /// </summary>
        public PhotoForm()
        {
            InitializeComponent();

            // Base folder under which all per-device caches live.
            appDataFolder = PriviZo.SDK.Utility.Folder.DataFolder;
            localPhotoFolderFormat = "{0}{1}\\photo\\";

            // The cache folder depends on which device is attached when the form is built; for
            // example data folder "C:\D\" with serial filter "X1" gives "C:\D\X1\photo\", and with
            // no device it gives "C:\D\0\photo\".
            if (WindowsMobile.Device.Instance.IsConnected && !string.IsNullOrEmpty(WindowsMobile.DeviceInformation.Serial))
            { localPhotoFolder = string.Format(localPhotoFolderFormat, appDataFolder, WindowsMobile.DeviceInformation.SerialFilter); }
            else
            { localPhotoFolder = string.Format(localPhotoFolderFormat, appDataFolder, "0"); }

            // Created up front so later INI writes such as WriteLastFolderInfo have an existing
            // folder to write into.
            if (!System.IO.Directory.Exists(localPhotoFolder))
            { System.IO.Directory.CreateDirectory(localPhotoFolder); }

            // Trimming and re-appending leaves exactly one trailing backslash, so EditPhoto can
            // append a file name directly.
            tmpFoler = Path.GetTempPath().Trim('\\') + "\\";

            // Every download and upload started through deviceFileHelper raises CopyEvent, which
            // deviceFile_CopyEvent turns into progress, upload thumbnails and cancellation.
            deviceFileHelper = new FileHelper();
            deviceFileHelper.CopyEvent += new CopyHandler(deviceFile_CopyEvent);
            
            // The loader works against lvPhotos. When it finds that a listed device file is gone
            // it raises OnMissFile with that index, and the item is removed.
            loader = new ImageLoader(lvPhotos);
            loader.OnMissFile += new MissFileEventHandler(loader_OnMissFile);

            deviceFolder = new DeviceFolder();

            // fileTransfer has no initializer, so at this point it is always null, and the
            // transfer window is always created, linked to this form and shown.
            if (fileTransfer == null)
            {
                fileTransfer = new Files.FileTransfer(fileHelper);
                fileTransfer.parentForm = this;

                this.fileTransfer.Show();
            }
        }

        /// <summary>
        /// Removal is bracketed by BeginLoading and EndLoading so the list refreshes once after the
        /// item is dropped. The device delete is attempted too, through RemoveImageByIndex.
        /// </summary>
        private void loader_OnMissFile(object sender, int index)
        {
            lvPhotos.BeginLoading();
            RemoveImageByIndex(index);
            lvPhotos.EndLoading();
        }

        /// <summary>
        /// Only the folder tree is built here; photos are listed by
        /// ndTreeView1_SelectedIndexChanged when a node becomes selected.
        /// </summary>
        private void PhotoForm_Load(object sender, EventArgs e)
        {
            LoadFavoritesTree();
        }

        /// <summary>
        /// Builds the "More" menu. Item order matters: options (0), separator (1), export to My
        /// Pictures (2), export to a chosen folder (3), export to a recent folder (4), separator
        /// (5), clear cache (6). moreMenu_Opening fills Items[4] by position, so inserting items
        /// above it shifts that index.
        /// </summary>
        protected override void InitControls()
        {
            base.InitControls();

            moreMenu = new ContextMenuStrip();
            // Opens the folder configuration dialog and rebuilds the tree only when it returns OK;
            // the dialog is disposed either way.
            moreMenu.Items.Add(selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Option.Text"), null, delegate(object sender, EventArgs e)
            {
                PhotoFolderConfig folderConfig = new PhotoFolderConfig();
                if (folderConfig.ShowDialog(this) == DialogResult.OK)
                { LoadFavoritesTree(); }
                folderConfig.Dispose();
            });
            moreMenu.Items.Add(new ToolStripSeparator());

            moreMenu.Items.Add(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.ExportToMyPicture"), null, delegate(object sender, EventArgs e)
            {
                // Collects the device paths of the selected items, because ExportPhoto works on
                // device file names.
                List<string> lstSelectedFileNames = new List<string>();

                for (int i = 0; i < lvPhotos.SelectedIndices.Count; i++)
                { lstSelectedFileNames.Add(((CopyStruct)lvPhotos.ImageItems[lvPhotos.SelectedIndices[i]].Tag).SourceFileName); }

                if (lstSelectedFileNames.Count > 0)
                {
                    // Controls are disabled and the shared bar is bound before the synchronous
                    // export, so deviceFile_CopyEvent shows progress while the user cannot change
                    // the selection.
                    SetUIState(false);
                    ndProgressBar1.Visible = true;
                    m_progressBar = ndProgressBar1;
                    m_progressBar.Value = 0;
                    // Exports into a new subfolder of My Pictures named from the current local
                    // time; ExportPhoto creates it if needed and records it as a recent folder.
                    ExportPhoto(lstSelectedFileNames, Environment.GetFolderPath(Environment.SpecialFolder.MyPictures).Trim('\\') + "\\" + DateTime.Now.ToString("yyyy-MM-dd hhmmss") + "\\");
                    m_progressBar = null;
                    ndProgressBar1.Visible = false;
                    SetUIState(true);
                }
                else
                { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.NoSelectPhoto"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            });

            moreMenu.Items.Add(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.ExportToCustom"), null, delegate(object sender, EventArgs e)
            {
                List<string> lstSelectedFileNames = new List<string>();

                for (int i = 0; i < lvPhotos.SelectedIndices.Count; i++)
                { lstSelectedFileNames.Add(((CopyStruct)lvPhotos.ImageItems[lvPhotos.SelectedIndices[i]].Tag).SourceFileName); }

                if (lstSelectedFileNames.Count > 0)
                {
                    SetUIState(false);
                    ndProgressBar1.Visible = true;
                    m_progressBar = ndProgressBar1;
                    m_progressBar.Value = 0;
                    // An empty folder makes ExportPhoto ask for a destination with a folder
                    // browser; cancelling that dialog exports nothing.
                    ExportPhoto(lstSelectedFileNames,string.Empty);
                    m_progressBar = null;
                    ndProgressBar1.Visible = false;
                    SetUIState(true);
                }
                else
                { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.NoSelectPhoto"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            });

            // No click handler is set; moreMenu_Opening fills this entry's drop-down with recently
            // used export folders each time the menu opens.
            moreMenu.Items.Add(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.ExportToLast"), null, null);
            moreMenu.Items.Add(new ToolStripSeparator());

            // Clearing is refused while the loader is busy, since the loader is still working
            // against the list that the cache folder backs.
            moreMenu.Items.Add(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.ClearCache"), null, delegate(object sender, EventArgs e)
            {
                if (loader.IsBusy)
                { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.LoadingError"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                else
                {
                    // Any failure, including no selected node or a cache folder that does not
                    // exist yet, lands in the catch and shows the failure message.
                    try
                    {
                        // Only files directly inside the selected node's local folder are removed,
                        // Thumbs.ndf included, so IsCorrectFile treats every file there as stale
                        // afterwards; subfolders such as DCIM subfolder caches are left alone.
                        string[] files = System.IO.Directory.GetFiles(GetLocalPath(tvw_favorites.SelectedNode.Name, true));
                        foreach (string file in files)
                        {
                            // The attributes are reset first so read-only cache files can also be
                            // deleted.
                            System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);
                            System.IO.File.Delete(file);
                        }

                        MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.ClearCacheSuccess"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception)
                    { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.MenuItem.ClearCacheFail"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                }
            });

            // The recent-folder submenu is rebuilt on every open, from the current selection and
            // Thumbs.ini.
            moreMenu.Opening += new CancelEventHandler(moreMenu_Opening);
        }

        /// <summary>
        /// Skin images are looked up by key in the resource library and applied after the base
        /// class's own skinning.
        /// </summary>
        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();

            // The window shape follows the background bitmap; PhotoForm_Resize repeats these two
            // steps whenever the size changes.
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, ndGuiBackground);

            // The select-all, select-none and invert buttons show an icon and use the same
            // "ClickMe" image for hover and press, with no image when the mouse leaves.
            btn_selectAll.ndIconImage = MyResourceDLL.GetImage("SelectAll");
            btn_selectAll.ndImageMouseDown = MyResourceDLL.GetImage("ClickMe");
            btn_selectAll.ndImageMouseHover = MyResourceDLL.GetImage("ClickMe");
            btn_selectAll.ndImageMouseLeave = null;

            btn_selectNone.ndIconImage = MyResourceDLL.GetImage("SelectNone");
            btn_selectNone.ndImageMouseDown = MyResourceDLL.GetImage("ClickMe");
            btn_selectNone.ndImageMouseHover = MyResourceDLL.GetImage("ClickMe");
            btn_selectNone.ndImageMouseLeave = null;

            btn_reselect.ndIconImage = MyResourceDLL.GetImage("SelectInv");
            btn_reselect.ndImageMouseDown = MyResourceDLL.GetImage("ClickMe");
            btn_reselect.ndImageMouseHover = MyResourceDLL.GetImage("ClickMe");
            btn_reselect.ndImageMouseLeave = null;

            // The action buttons share one normal, hover and pressed image set; btnSet keeps the
            // red images assigned in InitializeComponent.
            btn_add.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            btn_add.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            btn_add.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            btn_edit.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            btn_edit.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            btn_edit.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            btn_delete.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            btn_delete.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            btn_delete.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            btn_view.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            btn_view.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            btn_view.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            btn_more.ndImageMouseDown = MyResourceDLL.GetImage("button1_d");
            btn_more.ndImageMouseHover = MyResourceDLL.GetImage("button1_h");
            btn_more.ndImageMouseLeave = MyResourceDLL.GetImage("button1");

            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");
        }

        /// <summary>
        /// Replaces the placeholder texts from InitializeComponent (those starting with "#") with
        /// localized strings looked up by key.
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();
            this.Text = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Text");
            btn_add.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnAdd.Text");
            btn_edit.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnEdit.Text");
            btn_delete.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnDelete.Text");
            btn_view.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnView.Text");
            btn_more.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("Common.Button.More");
            btn_selectAll.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnSelectAll.Text");
            btn_selectNone.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnUnSelect.Text");
            btn_reselect.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnReSelect.Text");
            btnSet.ndText = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Button.SetWallpaper");
            btnExit.LabelText = MyResource.GetString("Common.Button.Close");

            tlspLookImg.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Form.PhotoView");
            tlspEditImg.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.MenuItem.EditPhoto");
            tlspDelImg.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.MenuItem.DelPhoto");
            tslBtnAddToCategories.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.MenuItem.AddToPhotoLib");
            tlspSetWallPaper.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Button.SetWallpaper");
            tlsSetHeadPicture.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.MenuItem.SetHeadPicture");
            tlspAllSelect.Text = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnSelectAll.Text");
            tlspNoSelect.Text = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnUnSelect.Text");
            tlspInvSelect.Text = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.btnReSelect.Text");

            lblPicName.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Label.PhotoName");
            lblPicType.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Label.PhotoType");
            lblTime.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Label.PhotoCreateTime");
            lblPicSize.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.Label.PhotoSize");
            ndLayoutContainer1.ndInfoTitle = selmevio.ndWin32.Resource.GetInstance().GetString("PhotoDown.PhoneFinishProgss");
        }

        #region 方法
        /// <summary>
        /// 获取文件夹友好名
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private string GetFolderFriendlyName(string folderPath)
        {
            // Expects a folder path ending in a backslash and returns the last segment between the
            // final two backslashes; for "\My Documents\My Pictures\" indexLast is 25, index is
            // 13, and Substring(14, 11) yields "My Pictures". With no backslash at all,
            // LastIndexOf receives -2 and throws.
            if (folderPath.Length > 1)
            {
                int indexLast = folderPath.LastIndexOf("\\");
                int index = folderPath.LastIndexOf("\\", indexLast - 1);
                return folderPath.Substring(index + 1, indexLast - index - 1);
            }

            // A one-character path such as "\" is shown as is, and an empty path gives an empty
            // name.
            if (folderPath.Length == 1)
            { return folderPath; }

            return string.Empty;
        }

        /// <summary>
        /// 获取DCIM目录图片目录
        /// </summary>
        /// <param name="dcimPath"></param>
        /// <param name="filePathList"></param>
        /// <returns></returns>
        private List<string> GetDCIMPicPath(string dcimPath, ref List<WindowsMobile.FileItem> filePathList)
        {
            // Looks one level into the DCIM folder: files found there are appended to the caller's
            // list, and subfolders are returned so the caller can list each one's files.
            List<string> subFolders = new List<string>();

            List<FileItem> list = WindowsMobile.DirectoryDevice.GetDirectorysAndFiles(dcimPath);

            foreach (FileItem file in list)
            {
                if (file.IsFolder)
                { subFolders.Add(file.FileFullPath); }
                else
                { filePathList.Add(file); }
            }

            return subFolders;
        }

        /// <summary>
        /// 获取设备照片父文件夹,注：不包文件夹
        /// </summary>
        /// <returns></returns>
        private List<string> GetDeviceFavorites()
        {
            // The order of the result is device My Pictures, then the flash card DCIM folder, then
            // registry folders. Only registry entries are checked for duplicates, and the tree
            // shows the folders in this order.
            List<string> listFolders = new List<string>();

            try
            {
                //照片文件夹
                listFolders.Add(WindowsMobile.Device.Instance.RAPI.GetDeviceSystemFolderPath(SystemFolders.MyPictures).Trim('\\') + "\\");

                // The DCIM folder is offered only when a flash card path is known and exists on
                // the device; for a card at "\Storage Card\" it becomes "\Storage Card\DCIM\".
                if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
                {
                    string flashCard = deviceFolder.FlashCard;
                    if (!string.IsNullOrEmpty(flashCard) && WindowsMobile.DirectoryDevice.Exists(flashCard))
                    {
                        string dcimPath = flashCard.TrimEnd('\\') + "\\DCIM\\";
                        listFolders.Add(dcimPath);
                    }
                }
            }
            catch
            { Console.WriteLine("我的图片目录没有！"); }

            //我的收藏夹
            string folders = string.Empty;
            // CreateSubKey opens the key or creates it if missing, so the first run leaves an
            // empty key and no registry folders.
            RegistryKey hklm = Registry.CurrentUser;
            RegistryKey userkey = hklm.CreateSubKey("SoftWare\\PCSuite\\Photo");
            if (userkey != null)
            {
                // The folder list is one string value; a missing value leaves folders empty.
                object o = userkey.GetValue("Folders");
                if (o != null)
                { folders = (string)o; }
                userkey.Close();
            }

            if (folders.Length > 0)
            {
                // Entries are separated by "|" and empty pieces are dropped; "\A\|\B\|" gives
                // "\A\" and "\B\".
                string[] dirs = folders.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                foreach (string dir in dirs)
                { if (!listFolders.Contains(dir)) listFolders.Add(dir); }
            }

            return listFolders;
        }

        /// <summary>
        /// 加载收藏夹树目录
        /// </summary>
        private void LoadFavoritesTree()
        {
            // Rebuilds the whole tree under a root node named "Phone". Child node names are device
            // folder paths, and LoadPhoto and other handlers read them back as paths.
            List<string> dirs = GetDeviceFavorites();

            this.tvw_favorites.Nodes.Clear();
            this.tvw_favorites.Nodes.Add("Phone", MyResource.GetString("Photos.TreeNode.PhotoLib"), true);

            if (dirs != null)
            {
                string favoritesName;

                string path = string.Empty;
                // The DCIM path is computed again here only to label that node with the localized
                // "Camera" name instead of its folder name.
                if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
                {
                    string flashCard = deviceFolder.FlashCard;
                    if (!string.IsNullOrEmpty(flashCard) && WindowsMobile.DirectoryDevice.Exists(flashCard))
                    {
                        path = flashCard.TrimEnd('\\') + "\\DCIM\\";
                    }
                }

                foreach (string dir in dirs)
                {
                    if (!string.IsNullOrEmpty(path) && path == dir)
                    { tvw_favorites.Nodes["Phone"].ChildNodes.Add(dir, selmevio.ndWin32.Resource.GetInstance().GetString("Photos.TreeNode.Camera"), 1, false); }
                    else
                    {
                        favoritesName = GetFolderFriendlyName(dir);
                        tvw_favorites.Nodes["Phone"].ChildNodes.Add(dir, favoritesName, 1, false);
                    }
                }
            }

            // The "allpic" node is added last and is not a device path; LoadPhoto, GetLocalPath
            // and several handlers test for this exact name.
            tvw_favorites.Nodes["Phone"].ChildNodes.Add("allpic", MyResource.GetString("PhotoForm.AllPic"), 1, false);

            // Selecting the first child (normally device My Pictures) is what brings up a listing
            // when the form opens or the tree is rebuilt.
            if (tvw_favorites.Nodes["Phone"].ChildNodes.Count > 0)
            { this.tvw_favorites.Nodes["Phone"].ChildNodes[0].Select(); }
            else
            {
                this.lvPhotos.Clear();
                this.lbl_state.Text = string.Empty;
            }
        }

        /// <summary>
        /// 验证缓存文件是否有效
        /// </summary>
        /// <param name="deviceFile"></param>
        /// <param name="localFile"></param>
        /// <returns></returns>
        private bool IsCorrectFile(WindowsMobile.FileItem deviceFile, string localFile)
        {
            // Cache metadata lives in Thumbs.ndf beside the cached file. The section is the device
            // file name with "[" and "]" turned into "<" and ">", since square brackets delimit
            // INI sections.
            string iniFile = Path.GetDirectoryName(localFile).Trim('\\') + "\\Thumbs.ndf";
            string deviceFileUrg = deviceFile.FileName.Replace('[', '<').Replace(']', '>');

            // With no cached file or no index file, the cache is treated as stale.
            if (System.IO.File.Exists(localFile) && File.Exists(iniFile))
            {
                string lastWriteTime = PriviZo.SDK.Utility.IniClass.GetIniSectionKey(deviceFileUrg, "LastWriteTime", iniFile);
                string cacheLastWriteTime;
                // Files ending in ".thm" are thumbnails and use the THMLastWriteTime key; other
                // files use CatchLastWriteTime, so one section can describe both the full copy and
                // its thumbnail.
                if (System.IO.Path.GetExtension(localFile) == ".thm")
                { cacheLastWriteTime = PriviZo.SDK.Utility.IniClass.GetIniSectionKey(deviceFileUrg, "THMLastWriteTime", iniFile); }
                else
                { cacheLastWriteTime = PriviZo.SDK.Utility.IniClass.GetIniSectionKey(deviceFileUrg, "CatchLastWriteTime", iniFile); }

                // The cache is valid only if both checks pass: the device file's write time still
                // equals the recorded one, and the local file's own write time equals the one
                // recorded when it was cached. Both are compared as UTC ToString() text, so writer
                // and reader must format dates the same way.
                if (deviceFile.LastWriteTime.ToUniversalTime().ToString().Equals(lastWriteTime))
                {
                    if (File.GetLastWriteTime(localFile).ToUniversalTime().ToString().Equals(cacheLastWriteTime))
                    { return true; }
                }
            }

            return false;
        }

        /// <summary>
        /// 写入缓存模型
        /// </summary>
        /// <param name="deviceFile"></param>
        /// <param name="localFile"></param>
        /// <returns></returns>
        private bool WriteCacheFile(WindowsMobile.FileItem deviceFile, string localFile)
        {
            //信息文件
            string iniFile = Path.GetDirectoryName(localFile).Trim('\\') + "\\Thumbs.ndf";
            // The section name follows the same bracket substitution as IsCorrectFile, so both
            // methods address the same entry.
            string deviceFileUrg = deviceFile.FileName.Replace('[', '<').Replace(']', '>');

            // Nothing is written when the local file is missing, and the result is then false.
            if (System.IO.File.Exists(localFile))
            {
                // Stores the values in the same UTC ToString() form that IsCorrectFile compares
                // against.
                string lastWriteTime = deviceFile.LastWriteTime.ToUniversalTime().ToString();
                string cacheLastWriteTime = File.GetLastWriteTime(localFile).ToUniversalTime().ToString();

                PriviZo.SDK.Utility.IniClass.SetIniSectionKey(deviceFileUrg, "LastWriteTime", lastWriteTime, iniFile);
                // For a ".thm" file, if a thumbnail time is already recorded, the full-copy key is
                // removed before the thumbnail time is rewritten; the else branch does the mirror
                // image for a full copy.
                if (System.IO.Path.GetExtension(localFile) == ".thm")
                {
                    if (PriviZo.SDK.Utility.IniClass.GetIniSectionKey(deviceFileUrg, "THMLastWriteTime", iniFile) != null)
                    { PriviZo.SDK.Utility.IniClass.DeleteSectionKey(deviceFileUrg, "CatchLastWriteTime", iniFile); }

                    PriviZo.SDK.Utility.IniClass.SetIniSectionKey(deviceFileUrg, "THMLastWriteTime", cacheLastWriteTime, iniFile);
                }
                else
                {
                    if (PriviZo.SDK.Utility.IniClass.GetIniSectionKey(deviceFileUrg, "CatchLastWriteTime", iniFile) != null)
                    { PriviZo.SDK.Utility.IniClass.DeleteSectionKey(deviceFileUrg, "THMLastWriteTime", iniFile); }

                    PriviZo.SDK.Utility.IniClass.SetIniSectionKey(deviceFileUrg, "CatchLastWriteTime", cacheLastWriteTime, iniFile);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        private void LoadPhoto()
        {
            // BeginInvoke only queues the reload on the UI thread and returns at once, so a
            // worker-thread caller does not wait for the listing.
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new LoadDelegate(LoadPhoto));
                return;
            }

            // The wait cursor is reset at the end of a full run; the early return below leaves it
            // unchanged.
            Cursor = Cursors.WaitCursor;

            long fileCount = 0;
            long totalSize = 0;
            lvPhotos.BringToFront();

            // The node name is either a device folder path ending in a backslash or the literal
            // "allpic".
            string favoritesName = tvw_favorites.SelectedNode.Name;
            // Local mirror folder of the selected node; for "allpic" this is localPhotoFolder +
            // "allpic\".
            string localPath = GetLocalPath(tvw_favorites.SelectedNode.Name, true);

            if (string.IsNullOrEmpty(favoritesName) || string.IsNullOrEmpty(localPath))
            { return; }

            if (!System.IO.Directory.Exists(localPath))
            { System.IO.Directory.CreateDirectory(localPath); }

            // Recomputes the flash card DCIM path so it can be compared with the selected node
            // name.
            string path = string.Empty;
            if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
            {
                string flashCard = deviceFolder.FlashCard;
                if (!string.IsNullOrEmpty(flashCard) && WindowsMobile.DirectoryDevice.Exists(flashCard))
                {
                    path = flashCard.TrimEnd('\\') + "\\DCIM\\";
                }
            }

            List<string> dcimFolderPath = new List<string>();
            List<FileItem> dcimPhotoList = new List<FileItem>();

            // DCIM contents are only fetched when the DCIM node or "allpic" is selected, because
            // that folder is read one subfolder level deep instead of flat.
            if (!string.IsNullOrEmpty(path))
            {
                if (path == tvw_favorites.SelectedNode.Name || tvw_favorites.SelectedNode.Name == "allpic")
                { dcimFolderPath = GetDCIMPicPath(path, ref dcimPhotoList); }
            }

            List<FileItem> deivceFiles = new List<FileItem>();

            // For "allpic" the files of every child node are merged, so a picture in two listed
            // folders appears once per folder.
            if (favoritesName.ToLower() == "allpic")
            {
                #region 全部
                List<string> pathList = new List<string>();
                if (tvw_favorites.Nodes["Phone"].ChildNodes.Count > 0)
                {
                    foreach (PriviZo.Windows.Controls.ndTreeNode node in tvw_favorites.Nodes["Phone"].ChildNodes)
                    { pathList.Add(node.Name); }
                }

                foreach (string tmpFavorites in pathList)
                {
                    // The DCIM node contributes the files of each direct subfolder plus files
                    // directly in DCIM; its local mirror folder is created for each subfolder
                    // visited.
                    if (!string.IsNullOrEmpty(path) && tmpFavorites == path)
                    {
                        foreach (string tmpPath in dcimFolderPath)
                        {
                            string tmpLocalPath = GetLocalPath(tmpFavorites, true);
                            if (!System.IO.Directory.Exists(tmpLocalPath))
                            { System.IO.Directory.CreateDirectory(tmpLocalPath); }

                            deivceFiles.AddRange(WindowsMobile.DirectoryDevice.GetFiles(tmpPath));
                        }

                        if (dcimPhotoList.Count > 0)
                        { deivceFiles.AddRange(dcimPhotoList); }
                    }
                    else
                    { deivceFiles.AddRange(WindowsMobile.DirectoryDevice.GetFiles(tmpFavorites)); }
                }
                #endregion
            }
            else
            {
                // Any other node is listed flat: only files directly in that device folder, with
                // no recursion into subfolders.
                if (string.IsNullOrEmpty(path) || path != tvw_favorites.SelectedNode.Name)
                { deivceFiles = WindowsMobile.DirectoryDevice.GetFiles(favoritesName); }
                else
                {
                    foreach (string tmpPath in dcimFolderPath)
                    {
                        // Here each DCIM subfolder gets its own local mirror folder, so cache
                        // paths built by GetLocalPath for files inside it have a folder to land
                        // in.
                        string tmpLocalPath = GetLocalPath(tmpPath, true);
                        if (!System.IO.Directory.Exists(tmpLocalPath))
                        { System.IO.Directory.CreateDirectory(tmpLocalPath); }

                        deivceFiles.AddRange(WindowsMobile.DirectoryDevice.GetFiles(tmpPath));
                    }

                    if (dcimPhotoList.Count > 0)
                    { deivceFiles.AddRange(dcimPhotoList); }
                }
            }

            List<FileItem> tmpFiles = new List<FileItem>();
            string extension;
            // Keeps only .jpg, .png, .gif and .bmp files in any letter case, and the count and
            // size cover kept files only; for a.JPG (100 KB), b.txt and c.png (50 KB) the result
            // is 2 files and 150 KB.
            foreach (FileItem pic in deivceFiles)
            {
                extension = Path.GetExtension(pic.FileName);
                if (extension.ToLower() == ".jpg" || extension.ToLower() == ".png" ||
                    extension.ToLower() == ".gif" || extension.ToLower() == ".bmp")
                {
                    tmpFiles.Add(pic);
                    totalSize += pic.FileSize;
                    fileCount += 1;
                }
            }
            deivceFiles = tmpFiles;

            // BeginLoading and EndLoading bracket the clear and refill so the list is rebuilt in
            // one pass.
            lvPhotos.BeginLoading();

            lvPhotos.Clear();
            foreach (FileItem deviceFile in deivceFiles)
            {
                // Items are created through lvPhotos and only their Tag is set here; images are
                // left to the loader started below.
                ImageListViewItem item = lvPhotos.NewImageListViewItem();
                CopyStruct stru = new CopyStruct();
                stru.SourceFileName = deviceFile.FileFullPath;
                // DestFileName is where the local cached copy of this device file is expected,
                // built by GetLocalPath from the device path.
                stru.DestFileName = GetLocalPath(deviceFile.FileFullPath, false);
                item.Tag = stru;
            }

            lvPhotos.EndLoading();

            // The loader is started only when there is something to load and it is not already
            // running; a busy loader is not restarted for the new listing.
            if (deivceFiles.Count > 0 && !loader.IsBusy)
            { loader.BeginLoad(); }

            // The status line shows the count and formatted total size of the kept image files.
            lbl_state.Text = string.Format(MyResource.GetString("PhotoForm.Message.Total"), fileCount, PriviZo.SDK.Utility.Common.FormatFileSize(totalSize));
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Walks a device folder tree depth-first, appending the files of each folder before
        /// descending. Subfolders whose path contains "program files" or "my book" in any case are
        /// skipped together with everything under them.
        /// </summary>
        private void GetAllFile(string path,ref List<FileItem> result)
        {
            if (DirectoryDevice.Exists(path))
            {
                result.AddRange(DirectoryDevice.GetFiles(path));
                if (DirectoryDevice.GetDirectorys(path).Count>0)
                {
                    foreach (FileItem fd in DirectoryDevice.GetDirectorys(path))
                    {
                        //暂时过滤掉程序文件夹,和我的书
                        if (fd.FileFullPath.ToLower().Contains("program files") || fd.FileFullPath.ToLower().Contains("my book"))
                        { continue; }
                        GetAllFile(fd.FileFullPath, ref  result);
                    }
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="devicePath"></param>
        private void AddPhoto(string devicePath)
        {
            // Files are uploaded one by one into the selected tree folder. transfersFlag is true
            // during the loop, so deviceFile_CopyEvent also caches each finished upload and adds
            // its thumbnail.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "JPEG(*.jpg)|*.jpg|PNG(*.png)|*.png|GIF(*.gif)|*.gif|BMP(*.bmp)|*.bmp|All Image Files(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";
            // FilterIndex is 1-based, so 5 starts the dialog on the combined "All Image Files"
            // filter.
            openFileDialog.FilterIndex = 5;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string destFolder = string.Empty;
                // The destination is the selected node's device path; btn_add is disabled for
                // "allpic", so this is a real folder.
                destFolder = tvw_favorites.SelectedNode.Name;

                transfersFlag = true;

                ndProgressBar1.Visible = true;
                m_progressBar = ndProgressBar1;
                ndProgressBar1.Value = 0;
                // The details panel is hidden and the info panel shown so the progress bar has
                // room during the upload.
                panel1.Visible = false;
                ndLayoutContainer1.InfoPanelVisible = true;
                
                foreach (string filePath in openFileDialog.FileNames)
                {
                    // Set when the form is closing; remaining files are skipped.
                    if (cancelLoadPhoto)
                    { break; }

                    try
                    {
                        // The file length is turned into whole KiB by integer division before
                        // being compared with FreeSize; a 2,048,000-byte file counts as 2000. The
                        // first file that does not fit ends the loop for all files after it.
                        if (DeviceInformation.FreeSize <= (new FileInfo(filePath).Length/1024))
                        {
                            MessageBox.Show(MyResource.GetString("Ringtone.Message.NoSpaceRoom"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }

                        // Trimming both ends drops the leading backslash of the folder, so "\My
                        // Documents\My Pictures\" and "a.jpg" give "My Documents\My
                        // Pictures\a.jpg".
                        string deviceFileName = destFolder.Trim('\\') + "\\" + Path.GetFileName(filePath);
                        if (WindowsMobile.FileDevice.Exists(deviceFileName))
                        {
                            // Overwriting needs an explicit Yes; the default button is No, and on
                            // No that file is skipped.
                            if (MessageBox.Show(string.Format(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.ReplaceSameNameFile"), Path.GetFileName(deviceFileName)), selmevio.ndWin32.Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            { deviceFileHelper.CopyToDevice(filePath, deviceFileName); }
                        }
                        else
                        { deviceFileHelper.CopyToDevice(filePath, deviceFileName); }
                    }
                    catch { }
                    // DoEvents lets the form repaint and process input between files, since the
                    // loop runs on the UI thread.
                    Application.DoEvents();
                }
                ndProgressBar1.Visible = false;
                transfersFlag = false;

                // The listing is rebuilt after uploads so files that replaced same-name ones are
                // shown too, except when the form is closing.
                if (!cancelLoadPhoto)
                { LoadPhoto(); }
            }
        }

        /// <summary>
        /// 编辑图片
        /// </summary>
        /// <param name="copyStruct"></param>
        /// <returns></returns>
        private bool EditPhoto(CopyStruct copyStruct)
        {
            // Edits a device picture through temp copies: download to tempFile, edit, save to
            // tempNewFile, upload back over the original device file.
            string deviceFileName = copyStruct.SourceFileName;
            // GUID names keep concurrent or repeated edits from reusing a temp file.
            string tempFile = tmpFoler + Guid.NewGuid().ToString() + ".tmp";
            string tempNewFile = tmpFoler + Guid.NewGuid().ToString() + ".tmp";

            if (WindowsMobile.FileDevice.Exists(deviceFileName))
            {
                deviceFileHelper.CopyFromDevice(deviceFileName, tempFile);

                if (System.IO.File.Exists(tempFile))
                {
                    System.Drawing.Image img = null;

                    // A picture that fails to decode leaves img null, and the editor is still
                    // opened with null.
                    try
                    { img = System.Drawing.Image.FromFile(Path.GetFullPath(tempFile)); }
                    catch { }

                    ImageEditInterface editForm = new ImageEditInterface();
                    // The editor returns the image to save, and IsImageChange reports whether the
                    // user changed anything.
                    img = editForm.ShowEditForm(this,MyResource,img);

                    if (editForm.IsImageChange)
                    {
                        if (System.IO.File.Exists(tempNewFile))
                        { System.IO.File.Delete(tempNewFile); }

                        // The edited image is written to its own temp file so the original
                        // download is not overwritten while it may still be open.
                        img.Save(Path.GetFullPath(tempNewFile));

                        // The local cached copy and its ".thm" thumbnail are deleted so the next
                        // listing fetches the edited version instead of showing the old cache.
                        if (System.IO.File.Exists(copyStruct.DestFileName))
                        { System.IO.File.Delete(copyStruct.DestFileName); }

                        if (System.IO.File.Exists(copyStruct.DestFileName + ".thm"))
                        { System.IO.File.Delete(copyStruct.DestFileName + ".thm"); }

                        deviceFileHelper.CopyToDevice(tempNewFile, deviceFileName);

                        // true is returned only after a change was saved and uploaded; an
                        // unchanged edit or a missing device file gives false.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 批量删除图片
        /// </summary>
        /// <param name="lst_deviceFiles"></param>
        private void DeletePhoto(List<string> lst_deviceFiles)
        {
            // Deletes each device file, ignoring per-file results, then rebuilds the listing from
            // the device so only files that still exist remain.
            foreach (string file in lst_deviceFiles)
            {
                WindowsMobile.FileDevice.Delete(file);
            }

            LoadPhoto();
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="index"></param>
        private bool DeletePhoto(int index)
        {
            // Same range rule as ViewImageByIndex: indexes are checked against LargeImageList's
            // image count, and a null list rejects every index.
            if (lvPhotos.LargeImageList == null || index < 0 || index >= lvPhotos.LargeImageList.Images.Count)
            { return false; }

            try
            {
                // The list item is removed only when the device delete reports success, keeping
                // list and device in step; exceptions give false.
                bool blnSuccess = WindowsMobile.FileDevice.Delete(((CopyStruct)lvPhotos.ImageItems[index].Tag).SourceFileName);

                if (blnSuccess)
                {
                    //删除当前图像项
                    this.lvPhotos.RemoveAt(index);
                }

                return blnSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 查看图片
        /// </summary>
        private void ViewPhoto()
        {
            // Passes the viewer every position 0 to n-1 and the first selected index as the start.
            // SelectedIndices[0] is read inside the loop, so at least one selected item is needed
            // whenever the list is not empty; ViewImg checks this.
            List<int> lstIndex = new List<int>();

            int index = 0;
            int selectIndex = -1;

            for (int i = 0; i < lvPhotos.Items.Count; i++)
            {
                selectIndex = lvPhotos.SelectedIndices[0];

                lstIndex.Add(index++);
            }

            // With an empty list the loop never runs and the start index falls back to 0.
            if (selectIndex == -1)
            { selectIndex = 0; }

            // This form is passed to the viewer as its photo source; the class implements
            // UIForm.IPhotoSource.
            UIForm.PhotoViewForm viewForm = new UIForm.PhotoViewForm(lstIndex,selectIndex, this, MyResource);

            // Any exception raised while the viewer is shown is swallowed.
            try
            { viewForm.ShowDialog(); }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 导出照片
        /// </summary>
        /// <param name="lst_deviceFiles"></param>
        /// <param name="localFolder"></param>
        private void ExportPhoto(List<string> lst_deviceFiles,string localFolder)
        {
            // An empty target folder means "ask the user"; cancelling the browser leaves it empty
            // and nothing is exported.
            if (string.IsNullOrEmpty(localFolder))
            {
                FolderBrowserDialog folderDlg = new FolderBrowserDialog();

                if (folderDlg.ShowDialog() == DialogResult.OK)
                { localFolder = folderDlg.SelectedPath.Trim('\\') + "\\"; }
            }

            // The folder is created if needed and recorded in Thumbs.ini before copying, so it
            // shows up under "export to a recent folder".
            if (!string.IsNullOrEmpty(localFolder))
            {
                if (!System.IO.Directory.Exists(localFolder))
                { System.IO.Directory.CreateDirectory(localFolder); }

                WriteLastFolderInfo(localFolder);

                string localFile;
                foreach (string deviceFileName in lst_deviceFiles)
                {
                    // Only the file name is kept; for target "D:\Out\" the device file "\Storage
                    // Card\DCIM\100\a.jpg" becomes "D:\Out\a.jpg", so same-name files from
                    // different folders compete for one target name.
                    localFile = localFolder + System.IO.Path.GetFileName(deviceFileName);

                    // Device files that no longer exist are skipped without a message, and
                    // existing targets are overwritten only after a Yes.
                    if (WindowsMobile.FileDevice.Exists(deviceFileName))
                    {
                        if (System.IO.File.Exists(localFile))
                        {
                            if (MessageBox.Show(string.Format(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.ReplaceSameNameFile"), Path.GetFileName(localFile)), selmevio.ndWin32.Resource.GetInstance().GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            { deviceFileHelper.CopyFromDevice(deviceFileName, localFile); }
                        }
                        else
                        { deviceFileHelper.CopyFromDevice(deviceFileName, localFile); }
                    }
                }
            }
        }

        /// <summary>
        /// 写入最后导出图片文件夹信息
        /// </summary>
        /// <param name="localFolder"></param>
        private void WriteLastFolderInfo(string localFolder)
        {
            // Recent export folders are sections of Thumbs.ini in the cache root, each keyed
            // "LastWriteTime" with the UTC time of the export. In the section name "[" becomes "<"
            // and "]" is removed.
            string iniFile = localPhotoFolder + "Thumbs.ini";

            PriviZo.SDK.Utility.IniClass.SetIniSectionKey(localFolder.Replace("[","<").Replace("]",""), "LastWriteTime", DateTime.Now.ToUniversalTime().ToString(), iniFile);
        }

        /// <summary>
        /// 获取文件夹列表
        /// </summary>
        /// <returns></returns>
        private SortedList<string, string> GetLastFolder()
        {
            // Returns recent export folders keyed by their recorded time text. SortedList orders
            // them by that text, and Add throws if two sections hold the same time string.
            string iniFile = localPhotoFolder + "Thumbs.ini";
            SortedList<string, string> folders = new SortedList<string, string>();

            if (File.Exists(iniFile))
            {
                string lastWriteTime;
                foreach (string folder in PriviZo.SDK.Utility.IniClass.GetIniAllSection(iniFile))
                {
                    lastWriteTime = PriviZo.SDK.Utility.IniClass.GetIniSectionKey(folder, "LastWriteTime", iniFile);
                    // The key is the time and the value the section name, so moreMenu_Opening
                    // reads folder paths from Values.
                    folders.Add(lastWriteTime, folder);
                }
            }

            return folders;
        }
        #endregion

        #region 路径操作
        /// <summary>
        /// 获取本地图片路径
        /// </summary>
        /// <param name="devicePath">设备路径</param>
        /// <param name="isDirectory">是否目录</param>
        /// <returns></returns>
        private string GetLocalPath(string devicePath, bool isDirectory)
        {
            // "allpic" gets its own cache folder, localPhotoFolder + "allpic\".
            if (devicePath.ToLower() == "allpic")
            { return localPhotoFolder + devicePath.Trim('\\') + "\\"; }

            // For folders both ends are trimmed and one backslash appended; "\My Documents\My
            // Pictures\" becomes localPhotoFolder + "My Documents\My Pictures\".
            if (isDirectory)
            { return localPhotoFolder + devicePath.Trim('\\') +"\\"; }

            // For files the device path is appended as is, keeping its leading backslash.
            return localPhotoFolder + devicePath;
        }

        /// <summary>
        /// 获取本地缓存图片路径
        /// </summary>
        /// <param name="devicePath"></param>
        /// <returns></returns>
        private string GetLocalCachePath(string devicePath)
        {
            // The thumbnail is kept beside the cached file with ".thm" appended; "\a\b.jpg" maps
            // to localPhotoFolder + "\a\b.jpg.thm".
            return GetLocalPath(devicePath + ".thm", false);
        }
        #endregion
        
        #region UI事件

        /// <summary>
        /// 设置界面状态
        /// </summary>
        /// <param name="bol_state"></param>
        private void SetUIState(bool bol_state)
        {
            // btnSet is not covered here; callers such as btn_add_Click enable and disable it
            // themselves.
            btn_add.Enabled = bol_state;
            btn_edit.Enabled = bol_state;
            btn_delete.Enabled = bol_state;
            btn_view.Enabled = bol_state;
            btn_more.Enabled = bol_state;
            tvw_favorites.Enabled = bol_state;
            lvPhotos.Enabled = bol_state;
            btn_selectAll.Enabled = bol_state;
            btn_selectNone.Enabled = bol_state;
            btn_reselect.Enabled = bol_state;
        }

        /// <summary>
        /// Called for each progress report of a deviceFileHelper copy. DoEvents keeps the UI
        /// responsive during the synchronous copy.
        /// </summary>
        private void deviceFile_CopyEvent(object sender, WindowsMobile.CopyEventArgs e)
        {
            Application.DoEvents();

            // Progress is shown only while some caller has put a bar in m_progressBar; otherwise
            // only the cancel check runs.
            if (m_progressBar != null)
            {
                // The percentage is derived from bytes copied; 512 of 2048 bytes gives 25. A zero
                // total leaves the bar unchanged and avoids dividing by zero.
                if (e.CopyFileTotalSize > 0)
                { m_progressBar.Value = (long)((e.CopyFileUseSize * 100.0) / e.CopyFileTotalSize); }

                // When a picture added to the phone reaches 100%, it is also cached locally and a
                // thumbnail is added to the list. Exports and views only move the progress bar.
                if (transfersFlag && m_progressBar.Value == 100)
                {
                    // The list is updated inside BeginLoading and EndLoading, like the other bulk
                    // changes.
                    lvPhotos.BeginLoading();

                    Image srcThumImage = null;
                    Image destThumImage = null;
                    string localFileName;

                    // CopyDestFileName is the device path of the upload; the PC source file is
                    // copied into the matching cache location so the new picture is cached without
                    // a download.
                    localFileName = GetLocalPath(e.CopyDestFileName, false);
                    File.Copy(e.CopySourceFileName, localFileName, true);
                        
                    // The thumbnail is built at the list's image size from the cached copy and
                    // saved as the ".thm" file that GetLocalCachePath names.
                    srcThumImage = Image.FromFile(localFileName);
                    destThumImage = ImageListView.CreateThumbnail(srcThumImage, lvPhotos.ImageSize);

                    if (destThumImage != null)
                    {
                        destThumImage.Save(GetLocalCachePath(e.CopyDestFileName));

                        // The new item gets the same CopyStruct shape as LoadPhoto's items: device
                        // path as source, local cache path as destination.
                        ImageListViewItem item = lvPhotos.AddImage(destThumImage);

                        CopyStruct stru = new CopyStruct(e.CopyDestFileName, localFileName);
                        item.Tag = stru;
                    }

                    lvPhotos.EndLoading();
                }
            }

            // Closing the form turns into CopyCancel on the helper, which is read during the copy
            // in progress.
            if (cancelLoadPhoto)
            { deviceFileHelper.CopyCancel = true; }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// AddPhoto runs synchronously, so everything after it runs only once every upload has
        /// finished or been cancelled.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            SetUIState(false);
            btnSet.Enabled = false;

            AddPhoto(tvw_favorites.SelectedNode.Name);

            btnSet.Enabled = true;
            ndProgressBar1.Visible = false;
            // The info panel and progress bar shown for the upload are hidden, and the details
            // panel comes back.
            ndLayoutContainer1.InfoPanelVisible = false;
            this.panel1.Visible = true;

            SetUIState(true);
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            EditImg();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            DelImg();
        }

        private void btn_view_Click(object sender, EventArgs e)
        {
            ViewImg();
        }

        /// <summary>
        /// Drops the menu just below the button, with a one-pixel overlap.
        /// </summary>
        private void btn_more_Click(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;

            moreMenu.Show(ctl, 0, ctl.Height - 1);
        }

        /// <summary>
        /// The selection is snapshotted when the menu opens, and each recent-folder entry exports
        /// that snapshot, not the selection at click time.
        /// </summary>
        private void moreMenu_Opening(object sender, CancelEventArgs e)
        {
            List<string> lst_img_files = new List<string>();

            for (int i = 0; i < lvPhotos.SelectedIndices.Count; i++)
            { lst_img_files.Add(((CopyStruct)lvPhotos.ImageItems[lvPhotos.SelectedIndices[i]].Tag).SourceFileName); }

            ((ToolStripMenuItem)moreMenu.Items[4]).DropDownItems.Clear();

            // At most six recent folders are listed, newest key first, and only folders that still
            // exist on disk count towards the six.
            int count = 0;
            SortedList<string, string> folders = GetLastFolder();

            // Walks from the last key down, so later timestamps in sort order come first.
            for (int i = (folders.Count - 1); i >= 0; i--)
            {
                // Returns rather than breaks, which also ends this handler.
                if (count >= 6)
                { return; }

                if (System.IO.Directory.Exists(folders.Values[i]))
                {
                    count++;
                    ((ToolStripMenuItem)moreMenu.Items[4]).DropDownItems.Add(folders.Values[i], null, delegate(object sender1, EventArgs eArgs)
                    {
                        if (lst_img_files.Count > 0)
                        {
                            SetUIState(false);
                            m_progressBar = ndProgressBar1;
                            m_progressBar.Value = 0;
                            ndProgressBar1.Visible = true;
                            
                            // The menu item's text is the folder path, so sender1.ToString()
                            // yields the target folder.
                            ExportPhoto(lst_img_files, sender1.ToString());
                            
                            m_progressBar = null;
                            ndProgressBar1.Visible = false;
                            SetUIState(true);
                        }
                        else
                        { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.NoSelectPhoto"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                    });
                }
            }
        }

        /// <summary>
        /// The list gets focus first so the selection highlight is drawn as active.
        /// </summary>
        private void btn_selectAll_Click(object sender, EventArgs e)
        {
            lvPhotos.Focus();
            AllSelectImg();
        }

        private void btn_selectNone_Click(object sender, EventArgs e)
        {
            NoSelectImg();
        }

        private void btn_reselect_Click(object sender, EventArgs e)
        {
            InvSelectImg();
        }

        #endregion

        /// <summary>
        /// "allpic" merges several folders and has no single upload target, so dropping and adding
        /// are turned off for it and on for other nodes.
        /// </summary>
        private void ndTreeView1_SelectedIndexChanged(object sender, PriviZo.Windows.Controls.ndTreeView_SelectedIndexChanged_EventArgs e)
        {
            try
            {
                if (e.Node.Name.ToLower() == "allpic")
                {
                    lvPhotos.AllowDrop = false;
                    btn_add.Enabled = false;
                }
                else
                {
                    lvPhotos.AllowDrop = true;
                    btn_add.Enabled = true;
                }

                // Every change of the selected folder reloads the listing from the device.
                LoadPhoto();

                // The detail labels are cleared when nothing is selected after the reload; any
                // exception from the reload is swallowed by the catch.
                if (lvPhotos.SelectedIndices.Count <= 0)
                {
                    lblTxtCreateTime.Text = "";
                    lblTxtPicName.Text = "";
                    lblTxtPicSize.Text = "";
                    lblTxtPicType.Text = "";
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Releasing over empty space clears the detail labels and records that no item was hit,
        /// which hides "add to category" in the context menu.
        /// </summary>
        private void lvPhotos_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvPhotos.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                isCheckItem = false;
                this.lblTxtPicName.Text=string.Empty;
                this.lblTxtPicType.Text=string.Empty;
                this.lblTxtCreateTime.Text=string.Empty;
                this.lblTxtPicSize.Text= string.Empty;
                return;
            }
            else
            { isCheckItem = true; }
        }

        /// <summary>
        /// The viewer gets every position in the list and starts at the double-clicked item; the
        /// listing is reloaded after the dialog closes, since the viewer works on device files
        /// through this form.
        /// </summary>
        private void lvPhotos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            ListViewItem selectedItem = lvPhotos.GetItemAt(e.X, e.Y);

            List<int> lstUsePhoto = new List<int>();
            if (selectedItem != null)
            {
                for (int i = 0; i < lvPhotos.Items.Count; i++)
                { lstUsePhoto.Add(i); }

                UIForm.PhotoViewForm viewForm = new UIForm.PhotoViewForm(lstUsePhoto, selectedItem.Index, this, MyResource);

                Cursor = Cursors.Default;
                viewForm.ShowDialog();
                LoadPhoto(); 
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows name, type, creation time and size of the clicked picture, read from the device
        /// file rather than the cache.
        /// </summary>
        private void lvPhotos_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem selectedItem = lvPhotos.GetItemAt(e.X, e.Y);
            if (selectedItem != null)
            {
                // The ListViewItem's Tag holds the ImageListViewItem, whose own Tag holds the
                // CopyStruct, so two levels are unwrapped.
                CopyStruct data = ((ImageListViewItem)selectedItem.Tag).Tag as CopyStruct;
                FileItem file = WindowsMobile.FileDevice.GetFile(data.SourceFileName);
                if (file != null)
                {
                    this.lblTxtPicName.Text = System.IO.Path.GetFileNameWithoutExtension(file.FileName);
                    this.lblTxtPicType.Text = WindowsMobile.FileInfomation.GetFileTypeName(file.FileName) + string.Format("({0})", System.IO.Path.GetExtension(file.FileName));
                    this.lblTxtCreateTime.Text = file.CreationTime.ToString();
                    this.lblTxtPicSize.Text = PriviZo.SDK.Utility.Common.FormatFileSize(file.FileSize);
                }
                
            }

            // A right click rebuilds the "add to category" submenu from the current favorite
            // folders, leaving out the selected folder.
            if (e.Button == MouseButtons.Right)
            {
                List<string> dirs = GetDeviceFavorites();
                if (dirs.Contains(tvw_favorites.SelectedNode.Name))
                { dirs.Remove(tvw_favorites.SelectedNode.Name); }

                this.tslBtnAddToCategories.DropDownItems.Clear();

                string path = string.Empty;
                if (!string.IsNullOrEmpty(deviceFolder.FlashCard))
                {
                    string flashCard = deviceFolder.FlashCard;
                    if (!string.IsNullOrEmpty(flashCard) && WindowsMobile.DirectoryDevice.Exists(flashCard))
                    {
                        path = flashCard.TrimEnd('\\') + "\\DCIM\\";
                    }
                }

                // Each entry's Tag is the target device folder; the DCIM folder is labelled
                // "Camera", as in the tree.
                foreach (string dir in dirs)
                {
                    ToolStripMenuItem tlsItem = new ToolStripMenuItem();
                    if (!string.IsNullOrEmpty(path) && path == dir)
                    {
                        tlsItem.Tag = dir;
                        tlsItem.Text = selmevio.ndWin32.Resource.GetInstance().GetString("Photos.TreeNode.Camera");
                        tlsItem.Click += new EventHandler(tlsItem_Click);
                    }
                    else
                    {
                        tlsItem.Text = GetFolderFriendlyName(dir);
                        tlsItem.Tag = dir;
                        tlsItem.Click += new EventHandler(tlsItem_Click);
                    }

                    tslBtnAddToCategories.DropDownItems.Add(tlsItem);
                }
            }
        }

        /// <summary>
        /// Uploads the selected pictures into the folder stored in the clicked entry's Tag. The
        /// source is each item's local cached copy (DestFileName), so a picture whose cache file
        /// does not exist has nothing to upload.
        /// </summary>
        private void tlsItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tls = sender as ToolStripItem;
            List<CopyStruct> dest = new List<CopyStruct>();
            if (tls != null)
            {
                this.Cursor = Cursors.WaitCursor;
                for (int i = 0; i < lvPhotos.SelectedIndices.Count; i++)
                {
                    ImageListViewItem item = lvPhotos.ImageItems[lvPhotos.SelectedIndices[i]];
                    CopyStruct stru = item.Tag as CopyStruct;
                    if (stru != null)
                    {
                        CopyStruct tempStruct = new CopyStruct();
                        tempStruct.SourceFileName = stru.DestFileName;
                        // The target is the folder path plus file name; "\My Documents\Album\" and
                        // cached "C:\...\a.jpg" give "\My Documents\Album\a.jpg".
                        tempStruct.DestFileName = tls.Tag + System.IO.Path.GetFileName(stru.DestFileName);
                        dest.Add(tempStruct);
                    }
                }
                deviceFileHelper.CopyToDevice(dest);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// While uploads are running the user must confirm closing, and No (the default) keeps the
        /// form open.
        /// </summary>
        private void PhotoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (transfersFlag)
            {
                if (MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.CancelUpdatintPhotos"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // After the flag is set, AddPhoto stops at the next file and deviceFile_CopyEvent
            // cancels the copy in progress.
            cancelLoadPhoto = true;

            if (fileTransfer != null)
            { this.fileTransfer.Dispose(); }
        }

        /// <summary>
        /// The region is rebuilt from the background image on each resize so the window shape
        /// matches the new size.
        /// </summary>
        private void PhotoForm_Resize(object sender, EventArgs e)
        {
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            selmevio.ndWin32.BitmapRegion.CreateControlRegion(this, ndGuiBackground);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same action as the "More" menu's options entry: on OK the tree is rebuilt with the new
        /// folder list.
        /// </summary>
        private void ndLayoutContainer1_Button1_Click(object sender, EventArgs e)
        {
            PhotoFolderConfig folderConfig = new PhotoFolderConfig();
            if (folderConfig.ShowDialog(this) == DialogResult.OK)
            { LoadFavoritesTree(); }
            folderConfig.Dispose();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            SetImgToWallPaper();
        }
        /// <summary>
        /// Needs exactly one selected picture. It downloads the picture, fits it to the device
        /// screen size through the editor when the sizes differ, saves it as PNG, uploads it to the
        /// wallpaper folder and sets it as wallpaper.
        /// </summary>
        private void SetImgToWallPaper()
        {
            bool isChange = false;
            WallData wallData = new WallData();
            // Refreshes device information before checking whether the screen width and height are
            // known.
            WindowsMobile.DeviceInformation.RefreshByType(8);
            if (WindowsMobile.DeviceInformation.Contains(WindowsMobile.DeviceInformation.CXScreen) &&
                WindowsMobile.DeviceInformation.Contains(WindowsMobile.DeviceInformation.CYScreen))
            {
                wallData.Width = DeviceInformation.CXScreen;
                wallData.Height = DeviceInformation.CYScreen;
            }
            else
            {
                // Without reported screen values a 240 x 320 target is assumed.
                wallData.Width = 240;
                wallData.Height = 320;
            }

            // This local helper hides the field of the same name; no CopyEvent handler is attached
            // to it, so these copies report no progress.
            WindowsMobile.FileHelper deviceFileHelper = new WindowsMobile.FileHelper();
            if (this.lvPhotos.SelectedIndices.Count == 1)
            {
                btnSet.Enabled = false;
                CopyStruct stru = this.lvPhotos.ImageItems[this.lvPhotos.SelectedIndices[0]].Tag as CopyStruct;

                // A GUID name with the original extension avoids clashes with earlier temp files
                // in the shared temp folder.
                string tempFilePath = Guid.NewGuid().ToString() + System.IO.Path.GetExtension(stru.SourceFileName);

                //拷贝文件到电脑
                if (deviceFileHelper.CopyFromDevice(stru.SourceFileName, selmevio.ndiPhone.PublicModule.gstrTempFolder.TrimEnd('\\') + "\\" + tempFilePath))
                {

                    if (File.Exists(selmevio.ndiPhone.PublicModule.gstrTempFolder.TrimEnd('\\') + "\\" + tempFilePath))
                    {
                        System.Drawing.Image img = System.Drawing.Image.FromFile(Path.GetFullPath(selmevio.ndiPhone.PublicModule.gstrTempFolder.TrimEnd('\\') + "\\" + tempFilePath));

                        // For example, a 480 x 640 picture on a 240 x 320 screen opens the editor
                        // and continues only if the user changed it, while an exact 240 x 320
                        // picture is used as is.
                        if (img.Width != wallData.Width || img.Height != wallData.Height)
                        {
                            ImageEditInterface editForm = new ImageEditInterface();
                            img = editForm.ShowEditForm(this, (selmevio.ndWin32.Resource)null, img,new Size(wallData.Width,wallData.Height));

                            if (editForm.IsImageChange)
                            { isChange = true; }
                        }
                        else
                        { isChange = true; }

                        if (isChange)
                        {
                            // The result is always written as PNG under a new GUID name, and that
                            // name is reused for the device copy.
                            string newFilePath = System.Guid.NewGuid().ToString() + ".png";
                            img.Save(Path.GetFullPath(selmevio.ndiPhone.PublicModule.gstrTempFolder.TrimEnd('\\') + "\\" + newFilePath), System.Drawing.Imaging.ImageFormat.Png);
                            img.Dispose();

                            if (System.IO.File.Exists(selmevio.ndiPhone.PublicModule.gstrTempFolder.TrimEnd('\\') + "\\" + newFilePath))
                            {
                                //phone路径
                                string phoneWallpaperPath = GetPhonePath() + newFilePath;

                                //传送到电话中
                                if (deviceFileHelper.CopyToDevice(selmevio.ndiPhone.PublicModule.gstrTempFolder.TrimEnd('\\') + "\\" + newFilePath, phoneWallpaperPath))
                                {
                                    setWallpaper(phoneWallpaperPath);
                                    this.btnSet.Enabled = true;
                                }
                            }
                        }
                    }
                }
                // The button is re-enabled on every path once exactly one item was selected,
                // including failed downloads and uploads.
                btnSet.Enabled = true;
                return;
            }


            // Reached when zero or several pictures are selected.
            MessageBox.Show(MyResource.GetString("UIForm.PhotoView"), MyResource.GetString("Message.Title.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Prefers the flash card location when DeviceFolder reports it, otherwise the other device
        /// location, and creates the "Wallpaper\" subfolder there on first use.
        /// </summary>
        internal static string GetPhonePath()
        {
            DeviceFolder df = new DeviceFolder();
            if (df.Contains(df.ZenranorFlashCard))
            {
                if (!WindowsMobile.DirectoryDevice.Exists(df.ZenranorFlashCard + "Wallpaper\\"))
                    WindowsMobile.DirectoryDevice.Create(df.ZenranorFlashCard + "Wallpaper\\");

                return df.ZenranorFlashCard + "Wallpaper\\";
            }
            else
            {
                if (!WindowsMobile.DirectoryDevice.Exists(df.Zenranor + "Wallpaper\\"))
                    WindowsMobile.DirectoryDevice.Create(df.Zenranor + "Wallpaper\\");

                return df.Zenranor + "Wallpaper\\";
            }
        }

        /// <summary>
        /// The path is normalised to start with exactly one backslash; "a\b.png" and "\\a\b.png"
        /// both become "\a\b.png". Old wallpaper files are deleted before SetWallPaper is called,
        /// and its result picks the success or failure message.
        /// </summary>
        public void setWallpaper(string phoneWallpaperPath)
        {
            phoneWallpaperPath = "\\" + phoneWallpaperPath.TrimStart('\\');


            //删除系统文件
            DeleteMobileWall();

            if (WindowsMobile.WallPaper.SetWallPaper(phoneWallpaperPath))
            {
                MessageBox.Show(MyResource.GetString("Wallpaper.Message.SetWallpaperSuccess"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(MyResource.GetString("Wallpaper.Message.SetWallpaperFail"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Only runs while a device is connected, and removes the fixed \Windows\stwater files in
        /// .gif, .jpg and .png form, each only if it exists.
        /// </summary>
        private void DeleteMobileWall()
        {
            if (WindowsMobile.Device.Instance.IsConnected)
            {
                //删除原有壁纸图片
                if (WindowsMobile.FileDevice.Exists("\\Windows\\stwater.gif"))
                { WindowsMobile.FileDevice.Delete("\\Windows\\stwater.gif"); }

                if (WindowsMobile.FileDevice.Exists("\\Windows\\stwater.jpg"))
                { WindowsMobile.FileDevice.Delete("\\Windows\\stwater.jpg"); }

                if (WindowsMobile.FileDevice.Exists("\\Windows\\stwater.png"))
                { WindowsMobile.FileDevice.Delete("\\Windows\\stwater.png"); }
            }
        }

        /// <summary>
        /// Context menu items share this handler and are told apart by the Tag strings set in
        /// InitializeComponent; "add to category" has no Tag and gets its actions from the submenu
        /// built in lvPhotos_MouseClick.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tos = sender as ToolStripMenuItem;
            if (tos != null)
            {
                string str_tag_type = tos.Tag.ToString();

                switch (str_tag_type)
                {
                    case "LookImg":
                        ViewImg();

                        break;
                    case "EditImg":
                        EditImg();

                        break;
                    case "DelImg":
                        DelImg();

                        break;
                    case "SetWallPaper":
                        SetImgToWallPaper();
                        break;
                    case "AllSelect":
                        AllSelectImg();
                        break;
                    case "NoSelect":
                        NoSelectImg();
                        break;
                    case "InvSelect":
                        InvSelectImg();
                        break;
                    case "SetHeadPicture":
                        SetHeadPicture();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Reloads after the viewer closes, like the double-click path.
        /// </summary>
        private void ViewImg()
        {
            if (lvPhotos.SelectedIndices.Count > 0)
            {
                ViewPhoto();
                LoadPhoto();
            }
            else
            { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.NoSelectPhoto"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }
        /// <summary>
        /// Edits only the first selected picture and reloads the listing only when EditPhoto
        /// reports a change that was uploaded.
        /// </summary>
        private void EditImg()
        {
            this.Cursor = Cursors.WaitCursor;
            if (lvPhotos.SelectedIndices.Count > 0)
            {
                CopyStruct stru = lvPhotos.ImageItems[lvPhotos.SelectedIndices[0]].Tag as CopyStruct;

                if (stru == null)
                { return; }

                if (EditPhoto(stru))
                    LoadPhoto();
            }
            else
            { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("UIForm.Message.SelectedEdit"),  selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Device paths are gathered before asking, and deletion needs an explicit Yes, since the
        /// default button is No.
        /// </summary>
        private void DelImg()
        {
            List<string> lst_img_files = new List<string>();

            for (int i = 0; i < lvPhotos.SelectedIndices.Count; i++)
            { lst_img_files.Add(((CopyStruct)lvPhotos.ImageItems[lvPhotos.SelectedIndices[i]].Tag).SourceFileName); }

            if (lvPhotos.SelectedIndices.Count > 0)
            {
                if (MessageBox.Show(MyResource.GetString("Common.Message.DeleteConfirm"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    DeletePhoto(lst_img_files);
            }
            else
            { MessageBox.Show(selmevio.ndWin32.Resource.GetInstance().GetString("PhotoForm.Message.NoSelectPhoto"), selmevio.ndWin32.Resource.GetInstance().GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }

        }
        /// <summary>
        /// Selection is changed item by item and the list is then invalidated to repaint the
        /// highlights.
        /// </summary>
        private void AllSelectImg()
        {
            for (int i = lvPhotos.Items.Count - 1; i >= 0; i--)
            { lvPhotos.Items[i].Selected = true; }
            lvPhotos.Invalidate();
        }
        private void NoSelectImg()
        {
            for (int i = lvPhotos.Items.Count - 1; i >= 0; i--)
            { if (lvPhotos.Items[i].Selected) lvPhotos.Items[i].Selected = false; }
            lvPhotos.Invalidate();
        }
        private void InvSelectImg()
        {
            for (int i = lvPhotos.Items.Count - 1; i >= 0; i--)
            { lvPhotos.Items[i].Selected = !lvPhotos.Items[i].Selected; }
            lvPhotos.Invalidate();
        }

        /// <summary>
        /// Uses the first selected item and passes its local cache path to the contact picker;
        /// contextMenuStrip_Opening enables this entry only when exactly one item is selected.
        /// </summary>
        private void SetHeadPicture()
        {
            ImageListViewItem selectedItem = lvPhotos.SelectedItems[0];
            CopyStruct data = selectedItem.Tag as CopyStruct;

            ContactListForm clf=new ContactListForm(data.DestFileName);
            clf.ShowDialog();
        }

        /// <summary>
        /// "add to category" is shown only when the right click hit an item and the folder is not
        /// "allpic"; "set as contact picture" is enabled only for exactly one selection.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (isCheckItem)
            {
                if (tvw_favorites.SelectedNode.Name == "allpic")
                {
                    this.tslBtnAddToCategories.Visible = false;
                }
                else
                {
                    this.tslBtnAddToCategories.Visible = true;
                }
            }
            else
            {
                this.tslBtnAddToCategories.Visible = false;
            }

            if (lvPhotos.SelectedIndices.Count != 1)
            {
                this.tlsSetHeadPicture.Enabled = false;
            }
            else
            {
                this.tlsSetHeadPicture.Enabled = true;
            }
        }


        /// <summary>
        /// Drag data shared between ItemDrag, which fills it with device paths, and
        /// QueryContinueDrag, which swaps them for downloaded local paths just before the drop.
        /// </summary>
        System.Windows.Forms.IDataObject dataobj;
        /// <summary>
        /// Starts a move drag of the selected pictures' device paths. DoDragDrop blocks until the
        /// drag ends, during which lvPhotos_QueryContinueDrag runs.
        /// </summary>
        private void lvPhotos_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ImageListView currentState = sender as ImageListView;
            if (e.Button == MouseButtons.Left && currentState.SelectedIndices.Count > 0)
            {
                List<string> filenames = new List<string>();
                for (int i = 0; i < currentState.SelectedIndices.Count; i++)
                {
                    CopyStruct stru = currentState.ImageItems[currentState.SelectedIndices[i]].Tag as CopyStruct;
                    if (stru != null)
                    {
                        filenames.Add(stru.SourceFileName);
                    }
                }

                dataobj = new System.Windows.Forms.DataObject(DataFormats.FileDrop, filenames.ToArray());
                this.lvPhotos.DoDragDrop(dataobj, System.Windows.Forms.DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Drops are ignored on "allpic". Files are accepted only when released over empty space,
        /// so a drag of this list's own items onto an item does nothing.
        /// </summary>
        private void lvPhotos_DragDrop(object sender, DragEventArgs e)
        {
            if (tvw_favorites.SelectedNode.Name.ToLower() == "allpic")
            { return; }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                List<CopyStruct> dest = new List<CopyStruct>();
                Point p = new Point(e.X, e.Y);
                // Drag coordinates arrive in screen space and are converted before hit-testing.
                p = lvPhotos.PointToClient(p);
                ListViewItem item = lvPhotos.GetItemAt(p.X, p.Y);
                // Files are accepted only when dropped on empty space, with the extensions the
                // listing shows, in any letter case.
                if (item == null)
                {
                    foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop, true))
                    {
                        string extension = System.IO.Path.GetExtension(file).ToLower();
                        if (extension == ".jpg" || extension == ".png" || extension == ".gif" || extension == ".bmp")
                        {
                            CopyStruct tempStru = new CopyStruct();
                            tempStru.SourceFileName = file;
                            // The target is the selected folder's device path plus the file name;
                            // "\My Documents\My Pictures\" and "C:\x\a.jpg" give "\My Documents\My
                            // Pictures\a.jpg".
                            tempStru.DestFileName = tvw_favorites.SelectedNode.Name + System.IO.Path.GetFileName(file.TrimEnd('\\'));
                            dest.Add(tempStru);
                        }
                    }
                    TransferDelegate transferDele = new TransferDelegate(ThreadCopyToDevice);
                    AsyncCallback callback = new AsyncCallback(OnComplete);
                    // The upload runs on a thread-pool thread through the delegate's BeginInvoke
                    // so the UI stays responsive; OnComplete is called when it finishes.
                    transferDele.BeginInvoke(dest, callback, null);
                }
            }
        }

        /// <summary>
        /// Drags started by this list also carry FileDrop data, so they are accepted here;
        /// lvPhotos_DragDrop and lvPhotos_QueryContinueDrag then decide what happens.
        /// </summary>
        private void lvPhotos_DragEnter(object sender, DragEventArgs e)
        {
            // Check for FileDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Allow copy or move.
                e.Effect = e.AllowedEffect;
            }
            else
            {
                // Do not allow anything else.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// When the user releases outside this form's list and tree, the selected pictures are
        /// downloaded to a fresh temp folder first, and the drop then carries those local files
        /// instead of device paths.
        /// </summary>
        private void lvPhotos_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            
            ImageListView currentState = sender as ImageListView;
            if (e.Action == DragAction.Drop)
            {
                Point currentPoint = new Point(0, 0);
                // Reads the cursor in screen coordinates and finds the window under it.
                GetCursorPos(out currentPoint);
                IntPtr ptr = (IntPtr)WindowFromPoint(currentPoint);
                // Releasing over the list itself, over one specific window handle value or over
                // the folder tree cancels the drag.
                if (ptr == currentState.Handle || ((IntPtr)ptr).ToInt32() == 133560 )
                {
                    e.Action = DragAction.Cancel; return;
                }
                if (this.tvw_favorites != null && ptr == this.tvw_favorites.Handle)
                {
                    e.Action = DragAction.Cancel; return;
                }

                // The drag is kept going during the synchronous download below and switched to
                // Drop only once the local files exist.
                e.Action = DragAction.Continue;

                // A new GUID-named folder under the temp path keeps these files apart from earlier
                // drags and other temp files.
                string targetLoca = Path.GetTempPath() + Guid.NewGuid() + @"\";
                Directory.CreateDirectory(targetLoca);
                List<CopyStruct> destFiles = new List<CopyStruct>();
                for (int i = 0; i < currentState.SelectedIndices.Count; i++)
                {
                    CopyStruct data = currentState.ImageItems[currentState.SelectedIndices[i]].Tag as CopyStruct;
                    if (data != null)
                    {
                        CopyStruct tempStru = new CopyStruct();
                        tempStru.DestFileName = targetLoca + Path.GetFileName(data.SourceFileName);
                        tempStru.SourceFileName = data.SourceFileName;
                        destFiles.Add(tempStru);
                    }
                }
                // The download runs on the UI thread with fileHelper, which has no progress
                // handler attached here.
                fileHelper.CopyFromDevice(destFiles);
                List<string> listLocalFile = new List<string>();
                // Only files that actually arrived are listed, since each drag gets a new empty
                // folder.
                foreach (var item in Directory.GetFiles(targetLoca))
                {
                    listLocalFile.Add(item);
                }

                // The FileDrop entry of the shared data object is overwritten with the local
                // paths, and the drop target receives those.
                object files = dataobj.GetData(DataFormats.FileDrop);
                files = listLocalFile.ToArray();
                dataobj.SetData(DataFormats.FileDrop, files);
                e.Action = DragAction.Drop;

            }
        }

        /// <summary>
        /// Win32 cursor position in screen coordinates; System.Drawing.Point has the same
        /// two-integer layout as the native POINT.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetCursorPos")]

        public static extern bool GetCursorPos(out Point lpPoint);

        /// <summary>
        /// Returns the handle of the window at a screen point, declared here as an int.
        /// </summary>
        [DllImport("user32", EntryPoint = "WindowFromPoint")]

        public static extern int WindowFromPoint(Point Point);


        /// <summary>
        /// Signature used with BeginInvoke in lvPhotos_DragDrop to run ThreadCopyToDevice on a pool
        /// thread.
        /// </summary>
        public delegate void TransferDelegate(object obj);

        /// <summary>
        /// Runs off the UI thread. A drop made while fileHelper is still copying is ignored, and
        /// the listing is still reloaded through OnComplete.
        /// </summary>
        public void ThreadCopyToDevice(object obj)
        {
            if (fileHelper.IsCopy) { return; }

            List<CopyStruct> dest = obj as List<CopyStruct>;
            fileHelper.CopyToDevice(dest);
        }

        /// <summary>
        /// Called on a pool thread when the upload ends; it ends the call and then reloads the
        /// listing.
        /// </summary>
        public void OnComplete(IAsyncResult asyncResult)
        {
            System.Runtime.Remoting.Messaging.AsyncResult returnValue;

            // The returned IAsyncResult Interface is in fact of '
            // type AsyncResult:
            returnValue =
                (System.Runtime.Remoting.Messaging.AsyncResult)asyncResult;

            // Get the delegate that was invoked:
            TransferDelegate caller =
                (TransferDelegate)returnValue.AsyncDelegate;

            // EndInvoke is required to finish the async call and rethrows any exception from
            // ThreadCopyToDevice. A failed upload is dropped, as the form's other copies do, and
            // the list is reloaded with what arrived.
            try
            {
                caller.EndInvoke(asyncResult);
            }
            catch { }
            // LoadPhoto checks InvokeRequired and re-posts itself to the UI thread, so calling it
            // here from the worker thread is acceptable.
            this.LoadPhoto();
        }

    }
}
