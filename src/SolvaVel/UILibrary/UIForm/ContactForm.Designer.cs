namespace SolvaVel.UILibrary.UIForm {
    public partial class ContactForm : selmevio.ndWin32.GuiBaseForm {
        
        /// <summary>
        /// Designer-built layout; toolStrip1 uses RightToLeft, so items lay out from the right.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactForm));
            this.ndLayoutContainer1 = new PriviZo.Windows.Controls.ndLayoutContainer();
            this.ndTreeCategory = new PriviZo.Windows.Controls.ndTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsBtnSms = new System.Windows.Forms.ToolStripButton();
            this.tlsBtnCall = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveSimOrContact = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsBtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tlsBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tlsBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tlsBtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tlsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnImgRemove = new selmevio.ndWin32.ndButton();
            this.btnImgEdit = new selmevio.ndWin32.ndButton();
            this.btnAddImage = new selmevio.ndWin32.ndButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFileAsTitle = new System.Windows.Forms.Label();
            this.labelCompanyTitle = new System.Windows.Forms.Label();
            this.labelHomeAddressTitle = new System.Windows.Forms.Label();
            this.labelMobileTelephoneNumberTitle = new System.Windows.Forms.Label();
            this.labelHomeTelephoneNumberTitle = new System.Windows.Forms.Label();
            this.labelBusinessTelephoneNumberTitle = new System.Windows.Forms.Label();
            this.labelAssistantTelephoneNumberTitle = new System.Windows.Forms.Label();
            this.labelContactBodyTitle = new System.Windows.Forms.Label();
            this.textBoxContactBody = new System.Windows.Forms.TextBox();
            this.labelFileAs = new PriviZo.Windows.Controls.ndTextc();
            this.labelHomeAddress = new PriviZo.Windows.Controls.ndTextc();
            this.labelCompany = new PriviZo.Windows.Controls.ndTextc();
            this.labelMobileTelephoneNumber = new PriviZo.Windows.Controls.ndTextn();
            this.labelHomeTelephoneNumber = new PriviZo.Windows.Controls.ndTextn();
            this.labelBusinessTelephoneNumber = new PriviZo.Windows.Controls.ndTextn();
            this.labelAssistantTelephoneNumber = new PriviZo.Windows.Controls.ndTextn();
            this.picBoxPhoto = new System.Windows.Forms.PictureBox();
            this.ndSearch = new PriviZo.Windows.Controls.ndSearch();
            this.Label = new System.Windows.Forms.Label();
            this.lblProgressPrompt = new System.Windows.Forms.Label();
            this.progressBar = new PriviZo.Windows.Controls.ndProgressBar();
            this.btnSelectInv = new selmevio.ndWin32.ndButton();
            this.btnSelectNone = new selmevio.ndWin32.ndButton();
            this.btnSelectAll = new selmevio.ndWin32.ndButton();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.btnExit = new selmevio.ndWin32.ndPictureButton(this.components);
            this.btnSIM = new selmevio.ndWin32.ndPictureButton(this.components);
            this.ImportMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuImportFormOutlook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupportFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportToXML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportToOutlook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportvCard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportToCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.indexLabel = new SolvaVel.UILibrary.CustomControl.IndexLabel();
            this.btnExport = new SolvaVel.UILibrary.CustomControl.SplitButton();
            this.btnImport = new SolvaVel.UILibrary.CustomControl.SplitButton();
            this.lvwList = new SolvaVel.UILibrary.CustomControl.ndListView();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).BeginInit();
            this.ndLayoutContainer1.Panel1.SuspendLayout();
            this.ndLayoutContainer1.Panel2.SuspendLayout();
            this.ndLayoutContainer1.Panel3.SuspendLayout();
            this.ndLayoutContainer1.PanelStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnImgRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImgEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddImage)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSIM)).BeginInit();
            this.ImportMenuStrip.SuspendLayout();
            this.ExportMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(778, 0);
            this.btn_close.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseDownImage")));
            this.btn_close.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseHoverImage")));
            this.btn_close.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MouseLeaveImage")));
            this.btn_close.Size = new System.Drawing.Size(39, 21);
            // 
            // btn_maximize
            // 
            this.btn_maximize.Image = ((System.Drawing.Image)(resources.GetObject("btn_maximize.Image")));
            this.btn_maximize.Location = new System.Drawing.Point(749, 0);
            this.btn_maximize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseDownImage")));
            this.btn_maximize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseHoverImage")));
            this.btn_maximize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_maximize.MouseLeaveImage")));
            this.btn_maximize.Size = new System.Drawing.Size(29, 21);
            // 
            // btn_minimize
            // 
            this.btn_minimize.Image = ((System.Drawing.Image)(resources.GetObject("btn_minimize.Image")));
            this.btn_minimize.Location = new System.Drawing.Point(718, 0);
            this.btn_minimize.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseDownImage")));
            this.btn_minimize.MouseHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseHoverImage")));
            this.btn_minimize.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("btn_minimize.MouseLeaveImage")));
            this.btn_minimize.Size = new System.Drawing.Size(31, 21);
            // 
            // ndLayoutContainer1
            // 
            this.ndLayoutContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ndLayoutContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.ndLayoutContainer1.Button1 = false;
            this.ndLayoutContainer1.Button1Enabled = true;
            this.ndLayoutContainer1.Button2 = false;
            this.ndLayoutContainer1.Button2Enabled = true;
            this.ndLayoutContainer1.Button3 = false;
            this.ndLayoutContainer1.Button3Enabled = true;
            this.ndLayoutContainer1.Button4 = false;
            this.ndLayoutContainer1.Button4Enabled = true;
            this.ndLayoutContainer1.InfoPanelVisible = false;
            this.ndLayoutContainer1.Location = new System.Drawing.Point(15, 55);
            this.ndLayoutContainer1.Name = "ndLayoutContainer1";
            this.ndLayoutContainer1.ndInfoTitle = "#进度";
            this.ndLayoutContainer1.ndStatusLeft = "";
            this.ndLayoutContainer1.ndStatusRight = "";
            this.ndLayoutContainer1.ndStatusRightIcon = null;
            this.ndLayoutContainer1.ndStatusRightVisible = true;
            this.ndLayoutContainer1.Padding = new System.Windows.Forms.Padding(1);
            // 
            // ndLayoutContainer1.Panel1
            // 
            this.ndLayoutContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(221)))), ((int)(((byte)(229)))));
            this.ndLayoutContainer1.Panel1.Controls.Add(this.ndTreeCategory);
            this.ndLayoutContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.ndLayoutContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0);
            this.ndLayoutContainer1.Panel1.Name = "Panel1";
            this.ndLayoutContainer1.Panel1.Size = new System.Drawing.Size(200, 464);
            this.ndLayoutContainer1.Panel1.TabIndex = 0;
            this.ndLayoutContainer1.Panel1Width = 200;
            // 
            // ndLayoutContainer1.Panel2
            // 
            this.ndLayoutContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.ndLayoutContainer1.Panel2.Controls.Add(this.panel1);
            this.ndLayoutContainer1.Panel2.Location = new System.Drawing.Point(1, 0);
            this.ndLayoutContainer1.Panel2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ndLayoutContainer1.Panel2.Name = "Panel2";
            this.ndLayoutContainer1.Panel2.Size = new System.Drawing.Size(568, 464);
            this.ndLayoutContainer1.Panel2.TabIndex = 1;
            // 
            // ndLayoutContainer1.Panel3
            // 
            this.ndLayoutContainer1.Panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.ndLayoutContainer1.Panel3.Controls.Add(this.lblProgressPrompt);
            this.ndLayoutContainer1.Panel3.Controls.Add(this.progressBar);
            this.ndLayoutContainer1.Panel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndLayoutContainer1.Panel3.Location = new System.Drawing.Point(0, 465);
            this.ndLayoutContainer1.Panel3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.ndLayoutContainer1.Panel3.Name = "Panel3";
            this.ndLayoutContainer1.Panel3.Size = new System.Drawing.Size(200, 1);
            this.ndLayoutContainer1.Panel3.TabIndex = 3;
            // 
            // ndLayoutContainer1.PanelStatus
            // 
            this.ndLayoutContainer1.PanelStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ndLayoutContainer1.PanelStatus.BackgroundImage")));
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.btnSelectInv);
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.btnSelectNone);
            this.ndLayoutContainer1.PanelStatus.Controls.Add(this.btnSelectAll);
            this.ndLayoutContainer1.PanelStatus.Location = new System.Drawing.Point(1, 464);
            this.ndLayoutContainer1.PanelStatus.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ndLayoutContainer1.PanelStatus.Name = "PanelStatus";
            this.ndLayoutContainer1.PanelStatus.Size = new System.Drawing.Size(568, 23);
            this.ndLayoutContainer1.PanelStatus.TabIndex = 6;
            this.ndLayoutContainer1.Size = new System.Drawing.Size(771, 489);
            this.ndLayoutContainer1.TabIndex = 117;
            // 
            // ndTreeCategory
            // 
            this.ndTreeCategory.AutoScroll = true;
            this.ndTreeCategory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(221)))), ((int)(((byte)(229)))));
            this.ndTreeCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ndTreeCategory.ImageList = null;
            this.ndTreeCategory.Location = new System.Drawing.Point(0, 0);
            this.ndTreeCategory.Name = "ndTreeCategory";
            this.ndTreeCategory.SelectedNode = null;
            this.ndTreeCategory.Size = new System.Drawing.Size(200, 464);
            this.ndTreeCategory.SuspendRefreshUI = false;
            this.ndTreeCategory.TabIndex = 2;
            this.ndTreeCategory.SelectedIndexChanged += new PriviZo.Windows.Controls.ndTreeView.SelectedIndexChangedEventHandler(this.ndTreeCategory_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lvwList);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.ndSearch);
            this.panel1.Controls.Add(this.Label);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(563, 459);
            this.panel1.TabIndex = 101;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Location = new System.Drawing.Point(0, 220);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(564, 29);
            this.panel2.TabIndex = 116;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsBtnSms,
            this.tlsBtnCall,
            this.toolStripSeparator4,
            this.tlsBtnRefresh,
            this.tsBtnSaveSimOrContact,
            this.toolStripSeparator1,
            this.tlsBtnEdit,
            this.tlsBtnDelete,
            this.tlsBtnAdd,
            this.tlsBtnCancel,
            this.tlsBtnSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(564, 29);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 117;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsBtnSms
            // 
            this.tlsBtnSms.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnSms.Image")));
            this.tlsBtnSms.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnSms.Name = "tlsBtnSms";
            this.tlsBtnSms.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tlsBtnSms.Size = new System.Drawing.Size(67, 26);
            this.tlsBtnSms.Text = "#发短信";
            this.tlsBtnSms.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnSms.Click += new System.EventHandler(this.tlsBtnSms_Click);
            // 
            // tlsBtnCall
            // 
            this.tlsBtnCall.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnCall.Image")));
            this.tlsBtnCall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnCall.Name = "tlsBtnCall";
            this.tlsBtnCall.Size = new System.Drawing.Size(55, 26);
            this.tlsBtnCall.Text = "#呼叫";
            this.tlsBtnCall.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnCall.Click += new System.EventHandler(this.tlsBtnCall_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            // 
            // tlsBtnRefresh
            // 
            this.tlsBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnRefresh.Image")));
            this.tlsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnRefresh.Name = "tlsBtnRefresh";
            this.tlsBtnRefresh.Size = new System.Drawing.Size(55, 26);
            this.tlsBtnRefresh.Text = "#刷新";
            this.tlsBtnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnRefresh.Click += new System.EventHandler(this.tlsBtnRefresh_Click);
            // 
            // tsBtnSaveSimOrContact
            // 
            this.tsBtnSaveSimOrContact.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSaveSimOrContact.Image")));
            this.tsBtnSaveSimOrContact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSaveSimOrContact.Name = "tsBtnSaveSimOrContact";
            this.tsBtnSaveSimOrContact.Size = new System.Drawing.Size(85, 26);
            this.tsBtnSaveSimOrContact.Text = "#SaveToSim";
            this.tsBtnSaveSimOrContact.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsBtnSaveSimOrContact.Click += new System.EventHandler(this.tsBtnSaveSimOrContact_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // tlsBtnEdit
            // 
            this.tlsBtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnEdit.Image")));
            this.tlsBtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnEdit.Name = "tlsBtnEdit";
            this.tlsBtnEdit.Size = new System.Drawing.Size(55, 26);
            this.tlsBtnEdit.Text = "#编辑";
            this.tlsBtnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnEdit.Click += new System.EventHandler(this.tlsBtnEdit_Click);
            // 
            // tlsBtnDelete
            // 
            this.tlsBtnDelete.Image = global::SolvaVel.UILibrary.Properties.Resources.Remove;
            this.tlsBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnDelete.Name = "tlsBtnDelete";
            this.tlsBtnDelete.Size = new System.Drawing.Size(55, 26);
            this.tlsBtnDelete.Text = "#删除";
            this.tlsBtnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnDelete.Click += new System.EventHandler(this.tlsBtnDelete_Click);
            // 
            // tlsBtnAdd
            // 
            this.tlsBtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnAdd.Image")));
            this.tlsBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnAdd.Name = "tlsBtnAdd";
            this.tlsBtnAdd.Size = new System.Drawing.Size(55, 26);
            this.tlsBtnAdd.Text = "#增加";
            this.tlsBtnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnAdd.Click += new System.EventHandler(this.tlsBtnAdd_Click);
            // 
            // tlsBtnCancel
            // 
            this.tlsBtnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsBtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnCancel.Image")));
            this.tlsBtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnCancel.Name = "tlsBtnCancel";
            this.tlsBtnCancel.Size = new System.Drawing.Size(39, 26);
            this.tlsBtnCancel.Text = "#取消";
            this.tlsBtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlsBtnCancel.Visible = false;
            this.tlsBtnCancel.Click += new System.EventHandler(this.tlsBtnCancel_Click);
            // 
            // tlsBtnSave
            // 
            this.tlsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tlsBtnSave.Image")));
            this.tlsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBtnSave.Name = "tlsBtnSave";
            this.tlsBtnSave.Size = new System.Drawing.Size(39, 26);
            this.tlsBtnSave.Text = "#保存";
            this.tlsBtnSave.Visible = false;
            this.tlsBtnSave.Click += new System.EventHandler(this.tlsBtnSave_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.btnImgRemove);
            this.panel4.Controls.Add(this.btnImgEdit);
            this.panel4.Controls.Add(this.btnAddImage);
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            this.panel4.Controls.Add(this.picBoxPhoto);
            this.panel4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.panel4.Location = new System.Drawing.Point(4, 250);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(560, 214);
            this.panel4.TabIndex = 114;
            // 
            // btnImgRemove
            // 
            this.btnImgRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnImgRemove.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImgRemove.Location = new System.Drawing.Point(27, 129);
            this.btnImgRemove.MenuVisible = true;
            this.btnImgRemove.Name = "btnImgRemove";
            this.btnImgRemove.ndAutoSize = false;
            this.btnImgRemove.ndIconHoldPlace = true;
            this.btnImgRemove.ndIconImage = null;
            this.btnImgRemove.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgRemove.ndIconMore = false;
            this.btnImgRemove.ndImageMouseDown = null;
            this.btnImgRemove.ndImageMouseHover = null;
            this.btnImgRemove.ndImageMouseLeave = null;
            this.btnImgRemove.ndShowToolTipOnButton = false;
            this.btnImgRemove.ndSplit = "3,3,3,3";
            this.btnImgRemove.ndText = "";
            this.btnImgRemove.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgRemove.ndTextColor = System.Drawing.Color.White;
            this.btnImgRemove.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImgRemove.ndToolTip = "";
            this.btnImgRemove.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnImgRemove.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnImgRemove.Size = new System.Drawing.Size(16, 16);
            this.btnImgRemove.TabIndex = 105;
            this.btnImgRemove.TabStop = false;
            this.btnImgRemove.Click += new System.EventHandler(this.btnImgRemove_Click);
            // 
            // btnImgEdit
            // 
            this.btnImgEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnImgEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImgEdit.Location = new System.Drawing.Point(7, 129);
            this.btnImgEdit.MenuVisible = true;
            this.btnImgEdit.Name = "btnImgEdit";
            this.btnImgEdit.ndAutoSize = false;
            this.btnImgEdit.ndIconHoldPlace = true;
            this.btnImgEdit.ndIconImage = null;
            this.btnImgEdit.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgEdit.ndIconMore = false;
            this.btnImgEdit.ndImageMouseDown = null;
            this.btnImgEdit.ndImageMouseHover = null;
            this.btnImgEdit.ndImageMouseLeave = null;
            this.btnImgEdit.ndShowToolTipOnButton = false;
            this.btnImgEdit.ndSplit = "3,3,3,3";
            this.btnImgEdit.ndText = "";
            this.btnImgEdit.ndTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgEdit.ndTextColor = System.Drawing.Color.White;
            this.btnImgEdit.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImgEdit.ndToolTip = "";
            this.btnImgEdit.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnImgEdit.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnImgEdit.Size = new System.Drawing.Size(16, 16);
            this.btnImgEdit.TabIndex = 104;
            this.btnImgEdit.TabStop = false;
            this.btnImgEdit.Click += new System.EventHandler(this.btnImgEdit_Click);
            // 
            // btnAddImage
            // 
            this.btnAddImage.BackColor = System.Drawing.Color.Transparent;
            this.btnAddImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddImage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddImage.Location = new System.Drawing.Point(7, 50);
            this.btnAddImage.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddImage.MenuVisible = true;
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.ndAutoSize = false;
            this.btnAddImage.ndIconHoldPlace = true;
            this.btnAddImage.ndIconImage = ((System.Drawing.Image)(resources.GetObject("btnAddImage.ndIconImage")));
            this.btnAddImage.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImage.ndIconMore = false;
            this.btnAddImage.ndImageMouseDown = null;
            this.btnAddImage.ndImageMouseHover = null;
            this.btnAddImage.ndImageMouseLeave = null;
            this.btnAddImage.ndShowToolTipOnButton = false;
            this.btnAddImage.ndSplit = "3,3,3,3";
            this.btnAddImage.ndText = "#添加图像";
            this.btnAddImage.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImage.ndTextColor = System.Drawing.Color.Black;
            this.btnAddImage.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddImage.ndToolTip = "";
            this.btnAddImage.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnAddImage.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnAddImage.Size = new System.Drawing.Size(85, 30);
            this.btnAddImage.TabIndex = 103;
            this.btnAddImage.TabStop = false;
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelFileAsTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCompanyTitle, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelHomeAddressTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMobileTelephoneNumberTitle, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelHomeTelephoneNumberTitle, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelBusinessTelephoneNumberTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelAssistantTelephoneNumberTitle, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelContactBodyTitle, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxContactBody, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFileAs, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelHomeAddress, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCompany, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelMobileTelephoneNumber, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelHomeTelephoneNumber, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelBusinessTelephoneNumber, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelAssistantTelephoneNumber, 3, 3);
            this.tableLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(99, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(456, 185);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // labelFileAsTitle
            // 
            this.labelFileAsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFileAsTitle.Location = new System.Drawing.Point(0, 0);
            this.labelFileAsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelFileAsTitle.Name = "labelFileAsTitle";
            this.labelFileAsTitle.Size = new System.Drawing.Size(85, 30);
            this.labelFileAsTitle.TabIndex = 107;
            this.labelFileAsTitle.Text = "FileAs:";
            this.labelFileAsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCompanyTitle
            // 
            this.labelCompanyTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCompanyTitle.Location = new System.Drawing.Point(228, 0);
            this.labelCompanyTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelCompanyTitle.Name = "labelCompanyTitle";
            this.labelCompanyTitle.Size = new System.Drawing.Size(85, 30);
            this.labelCompanyTitle.TabIndex = 107;
            this.labelCompanyTitle.Text = "Company:";
            this.labelCompanyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHomeAddressTitle
            // 
            this.labelHomeAddressTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHomeAddressTitle.Location = new System.Drawing.Point(0, 30);
            this.labelHomeAddressTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelHomeAddressTitle.Name = "labelHomeAddressTitle";
            this.labelHomeAddressTitle.Size = new System.Drawing.Size(85, 30);
            this.labelHomeAddressTitle.TabIndex = 103;
            this.labelHomeAddressTitle.Text = "HomeAddr:";
            this.labelHomeAddressTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMobileTelephoneNumberTitle
            // 
            this.labelMobileTelephoneNumberTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMobileTelephoneNumberTitle.Location = new System.Drawing.Point(0, 60);
            this.labelMobileTelephoneNumberTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelMobileTelephoneNumberTitle.Name = "labelMobileTelephoneNumberTitle";
            this.labelMobileTelephoneNumberTitle.Size = new System.Drawing.Size(85, 30);
            this.labelMobileTelephoneNumberTitle.TabIndex = 107;
            this.labelMobileTelephoneNumberTitle.Text = "Mobile:";
            this.labelMobileTelephoneNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHomeTelephoneNumberTitle
            // 
            this.labelHomeTelephoneNumberTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHomeTelephoneNumberTitle.Location = new System.Drawing.Point(228, 60);
            this.labelHomeTelephoneNumberTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelHomeTelephoneNumberTitle.Name = "labelHomeTelephoneNumberTitle";
            this.labelHomeTelephoneNumberTitle.Size = new System.Drawing.Size(85, 30);
            this.labelHomeTelephoneNumberTitle.TabIndex = 107;
            this.labelHomeTelephoneNumberTitle.Text = "Home:";
            this.labelHomeTelephoneNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBusinessTelephoneNumberTitle
            // 
            this.labelBusinessTelephoneNumberTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBusinessTelephoneNumberTitle.Location = new System.Drawing.Point(0, 90);
            this.labelBusinessTelephoneNumberTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelBusinessTelephoneNumberTitle.Name = "labelBusinessTelephoneNumberTitle";
            this.labelBusinessTelephoneNumberTitle.Size = new System.Drawing.Size(85, 30);
            this.labelBusinessTelephoneNumberTitle.TabIndex = 110;
            this.labelBusinessTelephoneNumberTitle.Text = "Business:";
            this.labelBusinessTelephoneNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAssistantTelephoneNumberTitle
            // 
            this.labelAssistantTelephoneNumberTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAssistantTelephoneNumberTitle.Location = new System.Drawing.Point(228, 90);
            this.labelAssistantTelephoneNumberTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelAssistantTelephoneNumberTitle.Name = "labelAssistantTelephoneNumberTitle";
            this.labelAssistantTelephoneNumberTitle.Size = new System.Drawing.Size(85, 30);
            this.labelAssistantTelephoneNumberTitle.TabIndex = 109;
            this.labelAssistantTelephoneNumberTitle.Text = "Assistant:";
            this.labelAssistantTelephoneNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelContactBodyTitle
            // 
            this.labelContactBodyTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelContactBodyTitle.Location = new System.Drawing.Point(0, 120);
            this.labelContactBodyTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelContactBodyTitle.Name = "labelContactBodyTitle";
            this.labelContactBodyTitle.Size = new System.Drawing.Size(85, 65);
            this.labelContactBodyTitle.TabIndex = 110;
            this.labelContactBodyTitle.Text = "Body:";
            this.labelContactBodyTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxContactBody
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxContactBody, 3);
            this.textBoxContactBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxContactBody.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBoxContactBody.Location = new System.Drawing.Point(85, 120);
            this.textBoxContactBody.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxContactBody.Multiline = true;
            this.textBoxContactBody.Name = "textBoxContactBody";
            this.textBoxContactBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxContactBody.Size = new System.Drawing.Size(371, 65);
            this.textBoxContactBody.TabIndex = 111;
            // 
            // labelFileAs
            // 
            this.labelFileAs.BackColor = System.Drawing.Color.White;
            this.labelFileAs.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.labelFileAs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelFileAs.ForeColor = System.Drawing.Color.Blue;
            this.labelFileAs.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.labelFileAs.Location = new System.Drawing.Point(85, 5);
            this.labelFileAs.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelFileAs.Name = "labelFileAs";
            this.labelFileAs.ndAutoTab = PriviZo.Windows.Controls.ndTextc.AutoTabType.Focus;
            this.labelFileAs.ndButtonImg1 = null;
            this.labelFileAs.ndButtonImg2 = null;
            this.labelFileAs.ndButtonImg3 = null;
            this.labelFileAs.ndMaxLength = 256;
            this.labelFileAs.ndReadOnly = PriviZo.Windows.Controls.ndTextc.ReadOnlyType.ReadOnly;
            this.labelFileAs.ndReadOnlyHideButton = true;
            this.labelFileAs.ndSelMark = true;
            this.labelFileAs.ndTextBind = "";
            this.labelFileAs.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelFileAs.Size = new System.Drawing.Size(143, 22);
            this.labelFileAs.TabIndex = 112;
            this.labelFileAs.Tag = null;
            this.labelFileAs.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelHomeAddress
            // 
            this.labelHomeAddress.BackColor = System.Drawing.Color.White;
            this.labelHomeAddress.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.tableLayoutPanel1.SetColumnSpan(this.labelHomeAddress, 3);
            this.labelHomeAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelHomeAddress.ForeColor = System.Drawing.Color.Blue;
            this.labelHomeAddress.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.labelHomeAddress.Location = new System.Drawing.Point(85, 35);
            this.labelHomeAddress.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelHomeAddress.Name = "labelHomeAddress";
            this.labelHomeAddress.ndAutoTab = PriviZo.Windows.Controls.ndTextc.AutoTabType.Focus;
            this.labelHomeAddress.ndButtonImg1 = null;
            this.labelHomeAddress.ndButtonImg2 = null;
            this.labelHomeAddress.ndButtonImg3 = null;
            this.labelHomeAddress.ndMaxLength = 256;
            this.labelHomeAddress.ndReadOnly = PriviZo.Windows.Controls.ndTextc.ReadOnlyType.ReadOnly;
            this.labelHomeAddress.ndReadOnlyHideButton = true;
            this.labelHomeAddress.ndSelMark = true;
            this.labelHomeAddress.ndTextBind = "";
            this.labelHomeAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelHomeAddress.Size = new System.Drawing.Size(371, 22);
            this.labelHomeAddress.TabIndex = 114;
            this.labelHomeAddress.Tag = null;
            this.labelHomeAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelCompany
            // 
            this.labelCompany.BackColor = System.Drawing.Color.White;
            this.labelCompany.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.labelCompany.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelCompany.ForeColor = System.Drawing.Color.Blue;
            this.labelCompany.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.labelCompany.Location = new System.Drawing.Point(313, 5);
            this.labelCompany.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.ndAutoTab = PriviZo.Windows.Controls.ndTextc.AutoTabType.Focus;
            this.labelCompany.ndButtonImg1 = null;
            this.labelCompany.ndButtonImg2 = null;
            this.labelCompany.ndButtonImg3 = null;
            this.labelCompany.ndMaxLength = 256;
            this.labelCompany.ndReadOnly = PriviZo.Windows.Controls.ndTextc.ReadOnlyType.ReadOnly;
            this.labelCompany.ndReadOnlyHideButton = true;
            this.labelCompany.ndSelMark = true;
            this.labelCompany.ndTextBind = "";
            this.labelCompany.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelCompany.Size = new System.Drawing.Size(143, 22);
            this.labelCompany.TabIndex = 113;
            this.labelCompany.Tag = null;
            this.labelCompany.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelMobileTelephoneNumber
            // 
            this.labelMobileTelephoneNumber.BackColor = System.Drawing.Color.White;
            this.labelMobileTelephoneNumber.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.labelMobileTelephoneNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelMobileTelephoneNumber.ForeColor = System.Drawing.Color.Blue;
            this.labelMobileTelephoneNumber.Location = new System.Drawing.Point(88, 65);
            this.labelMobileTelephoneNumber.Name = "labelMobileTelephoneNumber";
            this.labelMobileTelephoneNumber.ndAutoTab = PriviZo.Windows.Controls.ndTextn.AutoTabType.Focus;
            this.labelMobileTelephoneNumber.ndButtonImg1 = null;
            this.labelMobileTelephoneNumber.ndButtonImg2 = null;
            this.labelMobileTelephoneNumber.ndButtonImg3 = null;
            this.labelMobileTelephoneNumber.ndDecimalCount = 0;
            this.labelMobileTelephoneNumber.ndMaxLength = 16;
            this.labelMobileTelephoneNumber.ndReadOnly = PriviZo.Windows.Controls.ndTextn.ReadOnlyType.ReadOnly;
            this.labelMobileTelephoneNumber.ndReadOnlyHideButton = true;
            this.labelMobileTelephoneNumber.ndSelMark = true;
            this.labelMobileTelephoneNumber.ndShowZore = false;
            this.labelMobileTelephoneNumber.ndTextBind = 0;
            this.labelMobileTelephoneNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelMobileTelephoneNumber.Size = new System.Drawing.Size(137, 22);
            this.labelMobileTelephoneNumber.TabIndex = 119;
            this.labelMobileTelephoneNumber.Tag = null;
            this.labelMobileTelephoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelMobileTelephoneNumber.KeyDown += new PriviZo.Windows.Controls.ndTextBase.KeyDownEventHandler(this.labelMobileTelephoneNumber_KeyDown);
            // 
            // labelHomeTelephoneNumber
            // 
            this.labelHomeTelephoneNumber.BackColor = System.Drawing.Color.White;
            this.labelHomeTelephoneNumber.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.labelHomeTelephoneNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelHomeTelephoneNumber.ForeColor = System.Drawing.Color.Blue;
            this.labelHomeTelephoneNumber.Location = new System.Drawing.Point(316, 65);
            this.labelHomeTelephoneNumber.Name = "labelHomeTelephoneNumber";
            this.labelHomeTelephoneNumber.ndAutoTab = PriviZo.Windows.Controls.ndTextn.AutoTabType.Focus;
            this.labelHomeTelephoneNumber.ndButtonImg1 = null;
            this.labelHomeTelephoneNumber.ndButtonImg2 = null;
            this.labelHomeTelephoneNumber.ndButtonImg3 = null;
            this.labelHomeTelephoneNumber.ndDecimalCount = 0;
            this.labelHomeTelephoneNumber.ndMaxLength = 16;
            this.labelHomeTelephoneNumber.ndReadOnly = PriviZo.Windows.Controls.ndTextn.ReadOnlyType.ReadOnly;
            this.labelHomeTelephoneNumber.ndReadOnlyHideButton = true;
            this.labelHomeTelephoneNumber.ndSelMark = true;
            this.labelHomeTelephoneNumber.ndShowZore = false;
            this.labelHomeTelephoneNumber.ndTextBind = 0;
            this.labelHomeTelephoneNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelHomeTelephoneNumber.Size = new System.Drawing.Size(137, 22);
            this.labelHomeTelephoneNumber.TabIndex = 120;
            this.labelHomeTelephoneNumber.Tag = null;
            this.labelHomeTelephoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelHomeTelephoneNumber.KeyDown += new PriviZo.Windows.Controls.ndTextBase.KeyDownEventHandler(this.labelHomeTelephoneNumber_KeyDown);
            // 
            // labelBusinessTelephoneNumber
            // 
            this.labelBusinessTelephoneNumber.BackColor = System.Drawing.Color.White;
            this.labelBusinessTelephoneNumber.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.labelBusinessTelephoneNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelBusinessTelephoneNumber.ForeColor = System.Drawing.Color.Blue;
            this.labelBusinessTelephoneNumber.Location = new System.Drawing.Point(88, 95);
            this.labelBusinessTelephoneNumber.Name = "labelBusinessTelephoneNumber";
            this.labelBusinessTelephoneNumber.ndAutoTab = PriviZo.Windows.Controls.ndTextn.AutoTabType.Focus;
            this.labelBusinessTelephoneNumber.ndButtonImg1 = null;
            this.labelBusinessTelephoneNumber.ndButtonImg2 = null;
            this.labelBusinessTelephoneNumber.ndButtonImg3 = null;
            this.labelBusinessTelephoneNumber.ndDecimalCount = 0;
            this.labelBusinessTelephoneNumber.ndMaxLength = 16;
            this.labelBusinessTelephoneNumber.ndReadOnly = PriviZo.Windows.Controls.ndTextn.ReadOnlyType.ReadOnly;
            this.labelBusinessTelephoneNumber.ndReadOnlyHideButton = true;
            this.labelBusinessTelephoneNumber.ndSelMark = true;
            this.labelBusinessTelephoneNumber.ndShowZore = false;
            this.labelBusinessTelephoneNumber.ndTextBind = 0;
            this.labelBusinessTelephoneNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelBusinessTelephoneNumber.Size = new System.Drawing.Size(137, 22);
            this.labelBusinessTelephoneNumber.TabIndex = 121;
            this.labelBusinessTelephoneNumber.Tag = null;
            this.labelBusinessTelephoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelBusinessTelephoneNumber.KeyDown += new PriviZo.Windows.Controls.ndTextBase.KeyDownEventHandler(this.labelBusinessTelephoneNumber_KeyDown);
            // 
            // labelAssistantTelephoneNumber
            // 
            this.labelAssistantTelephoneNumber.BackColor = System.Drawing.Color.White;
            this.labelAssistantTelephoneNumber.BorderStyle = ((PriviZo.Windows.Controls.ndTextBase.ndBorderStyle)(3));
            this.labelAssistantTelephoneNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelAssistantTelephoneNumber.ForeColor = System.Drawing.Color.Blue;
            this.labelAssistantTelephoneNumber.Location = new System.Drawing.Point(316, 95);
            this.labelAssistantTelephoneNumber.Name = "labelAssistantTelephoneNumber";
            this.labelAssistantTelephoneNumber.ndAutoTab = PriviZo.Windows.Controls.ndTextn.AutoTabType.Focus;
            this.labelAssistantTelephoneNumber.ndButtonImg1 = null;
            this.labelAssistantTelephoneNumber.ndButtonImg2 = null;
            this.labelAssistantTelephoneNumber.ndButtonImg3 = null;
            this.labelAssistantTelephoneNumber.ndDecimalCount = 0;
            this.labelAssistantTelephoneNumber.ndMaxLength = 16;
            this.labelAssistantTelephoneNumber.ndReadOnly = PriviZo.Windows.Controls.ndTextn.ReadOnlyType.ReadOnly;
            this.labelAssistantTelephoneNumber.ndReadOnlyHideButton = true;
            this.labelAssistantTelephoneNumber.ndSelMark = true;
            this.labelAssistantTelephoneNumber.ndShowZore = false;
            this.labelAssistantTelephoneNumber.ndTextBind = 0;
            this.labelAssistantTelephoneNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.labelAssistantTelephoneNumber.Size = new System.Drawing.Size(137, 22);
            this.labelAssistantTelephoneNumber.TabIndex = 122;
            this.labelAssistantTelephoneNumber.Tag = null;
            this.labelAssistantTelephoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelAssistantTelephoneNumber.KeyDown += new PriviZo.Windows.Controls.ndTextBase.KeyDownEventHandler(this.labelAssistantTelephoneNumber_KeyDown);
            // 
            // picBoxPhoto
            // 
            this.picBoxPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxPhoto.Location = new System.Drawing.Point(6, 8);
            this.picBoxPhoto.Name = "picBoxPhoto";
            this.picBoxPhoto.Size = new System.Drawing.Size(87, 118);
            this.picBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxPhoto.TabIndex = 102;
            this.picBoxPhoto.TabStop = false;
            this.picBoxPhoto.DoubleClick += new System.EventHandler(this.picBoxPhoto_DoubleClick);
            // 
            // ndSearch
            // 
            this.ndSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ndSearch.BackColor = System.Drawing.Color.Transparent;
            this.ndSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ndSearch.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.ndSearch.Location = new System.Drawing.Point(389, -3);
            this.ndSearch.Name = "ndSearch";
            this.ndSearch.SearchMore = false;
            this.ndSearch.SearchText = "";
            this.ndSearch.SearchTipText = "Search";
            this.ndSearch.Size = new System.Drawing.Size(170, 30);
            this.ndSearch.TabIndex = 106;
            this.ndSearch.Timer = true;
            this.ndSearch.TimerInterval = 0.5;
            this.ndSearch.TextChangedByTimer += new PriviZo.Windows.Controls.ndSearch.TextChangedByTimerEventHandler(this.ndSearch_TextChangedByTimer);
            // 
            // Label
            // 
            this.Label.AutoSize = true;
            this.Label.BackColor = System.Drawing.Color.White;
            this.Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label.ForeColor = System.Drawing.Color.Black;
            this.Label.Location = new System.Drawing.Point(5, 7);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(51, 12);
            this.Label.TabIndex = 3;
            this.Label.Text = "#联系人";
            // 
            // lblProgressPrompt
            // 
            this.lblProgressPrompt.AutoSize = true;
            this.lblProgressPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressPrompt.Location = new System.Drawing.Point(9, 45);
            this.lblProgressPrompt.Name = "lblProgressPrompt";
            this.lblProgressPrompt.Size = new System.Drawing.Size(0, 12);
            this.lblProgressPrompt.TabIndex = 3;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.Location = new System.Drawing.Point(4, 74);
            this.progressBar.Maximum = ((long)(100));
            this.progressBar.Minimum = ((long)(0));
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(193, 17);
            this.progressBar.StateText = "";
            this.progressBar.StateTextTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressBar.TabIndex = 2;
            this.progressBar.Text = "ndProgressBar1";
            this.progressBar.Value = ((long)(0));
            // 
            // btnSelectInv
            // 
            this.btnSelectInv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectInv.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectInv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectInv.Location = new System.Drawing.Point(502, 1);
            this.btnSelectInv.MenuVisible = true;
            this.btnSelectInv.Name = "btnSelectInv";
            this.btnSelectInv.ndAutoSize = false;
            this.btnSelectInv.ndIconHoldPlace = true;
            this.btnSelectInv.ndIconImage = global::SolvaVel.UILibrary.Properties.Resources.SelectInv;
            this.btnSelectInv.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectInv.ndIconMore = false;
            this.btnSelectInv.ndImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.btnSelectInv.ndImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.btnSelectInv.ndImageMouseLeave = null;
            this.btnSelectInv.ndShowToolTipOnButton = false;
            this.btnSelectInv.ndSplit = "3,3,3,3";
            this.btnSelectInv.ndText = "#反选";
            this.btnSelectInv.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectInv.ndTextColor = System.Drawing.Color.Black;
            this.btnSelectInv.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectInv.ndToolTip = "";
            this.btnSelectInv.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnSelectInv.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnSelectInv.Size = new System.Drawing.Size(63, 21);
            this.btnSelectInv.TabIndex = 122;
            this.btnSelectInv.TabStop = false;
            this.btnSelectInv.Click += new System.EventHandler(this.btnSelectInv_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectNone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectNone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectNone.Location = new System.Drawing.Point(435, 1);
            this.btnSelectNone.MenuVisible = true;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.ndAutoSize = false;
            this.btnSelectNone.ndIconHoldPlace = true;
            this.btnSelectNone.ndIconImage = global::SolvaVel.UILibrary.Properties.Resources.SelectNone;
            this.btnSelectNone.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNone.ndIconMore = false;
            this.btnSelectNone.ndImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.btnSelectNone.ndImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.btnSelectNone.ndImageMouseLeave = null;
            this.btnSelectNone.ndShowToolTipOnButton = false;
            this.btnSelectNone.ndSplit = "3,3,3,3";
            this.btnSelectNone.ndText = "#不选";
            this.btnSelectNone.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNone.ndTextColor = System.Drawing.Color.Black;
            this.btnSelectNone.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectNone.ndToolTip = "";
            this.btnSelectNone.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnSelectNone.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnSelectNone.Size = new System.Drawing.Size(63, 21);
            this.btnSelectNone.TabIndex = 122;
            this.btnSelectNone.TabStop = false;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectAll.Location = new System.Drawing.Point(367, 1);
            this.btnSelectAll.MenuVisible = true;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ndAutoSize = false;
            this.btnSelectAll.ndIconHoldPlace = true;
            this.btnSelectAll.ndIconImage = global::SolvaVel.UILibrary.Properties.Resources.SelectAll1;
            this.btnSelectAll.ndIconImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAll.ndIconMore = false;
            this.btnSelectAll.ndImageMouseDown = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.btnSelectAll.ndImageMouseHover = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.btnSelectAll.ndImageMouseLeave = null;
            this.btnSelectAll.ndShowToolTipOnButton = false;
            this.btnSelectAll.ndSplit = "3,3,3,3";
            this.btnSelectAll.ndText = "#全选";
            this.btnSelectAll.ndTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAll.ndTextColor = System.Drawing.Color.Black;
            this.btnSelectAll.ndTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectAll.ndToolTip = "";
            this.btnSelectAll.ndToolTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.btnSelectAll.ndToolTipFont = new System.Drawing.Font("宋体", 9F);
            this.btnSelectAll.Size = new System.Drawing.Size(63, 21);
            this.btnSelectAll.TabIndex = 122;
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "contact");
            // 
            // ImageList2
            // 
            this.ImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList2.ImageStream")));
            this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList2.Images.SetKeyName(0, "iPhone.ico");
            this.ImageList2.Images.SetKeyName(1, "FolderClose");
            this.ImageList2.Images.SetKeyName(2, "FolderOpen");
            this.ImageList2.Images.SetKeyName(3, "files");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "arrow.gif");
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
            this.btnExit.Location = new System.Drawing.Point(734, 562);
            this.btnExit.MouseDownImage = null;
            this.btnExit.MouseHoverImage = null;
            this.btnExit.MouseLeaveImage = null;
            this.btnExit.Name = "btnExit";
            this.btnExit.ndAutoSize = false;
            this.btnExit.ndGuiPositionData = "20,9,20,9";
            this.btnExit.Size = new System.Drawing.Size(73, 26);
            this.btnExit.TabIndex = 118;
            this.btnExit.TabStop = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSIM
            // 
            this.btnSIM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSIM.BackColor = System.Drawing.Color.Transparent;
            this.btnSIM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSIM.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSIM.Image = null;
            this.btnSIM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSIM.LabelFont = new System.Drawing.Font("宋体", 9F);
            this.btnSIM.LabelText = "SIM卡联系人";
            this.btnSIM.LabelTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSIM.LabelTextColor = System.Drawing.Color.White;
            this.btnSIM.Location = new System.Drawing.Point(435, 561);
            this.btnSIM.MouseDownImage = null;
            this.btnSIM.MouseHoverImage = null;
            this.btnSIM.MouseLeaveImage = null;
            this.btnSIM.Name = "btnSIM";
            this.btnSIM.ndAutoSize = false;
            this.btnSIM.ndGuiPositionData = "20,9,20,9";
            this.btnSIM.Size = new System.Drawing.Size(73, 26);
            this.btnSIM.TabIndex = 118;
            this.btnSIM.TabStop = false;
            this.btnSIM.Visible = false;
            // 
            // ImportMenuStrip
            // 
            this.ImportMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportFormOutlook,
            this.mnuSupportFiles,
            this.toolStripSeparator2});
            this.ImportMenuStrip.Name = "ImportMenuStrip";
            this.ImportMenuStrip.Size = new System.Drawing.Size(161, 54);
            // 
            // mnuImportFormOutlook
            // 
            this.mnuImportFormOutlook.Name = "mnuImportFormOutlook";
            this.mnuImportFormOutlook.Size = new System.Drawing.Size(160, 22);
            this.mnuImportFormOutlook.Text = "Outlook";
            this.mnuImportFormOutlook.Click += new System.EventHandler(this.mnuImportFormOutlook_Click);
            // 
            // mnuSupportFiles
            // 
            this.mnuSupportFiles.Name = "mnuSupportFiles";
            this.mnuSupportFiles.Size = new System.Drawing.Size(160, 22);
            this.mnuSupportFiles.Text = "AllSupportFiles";
            this.mnuSupportFiles.Click += new System.EventHandler(this.mnuSupportFiles_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // ExportMenuStrip
            // 
            this.ExportMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportToExcel,
            this.mnuExportToXML,
            this.mnuExportToOutlook,
            this.mnuExportvCard,
            this.mnuExportToCSV,
            this.toolStripSeparator3});
            this.ExportMenuStrip.Name = "contextMenuStrip1";
            this.ExportMenuStrip.Size = new System.Drawing.Size(113, 120);
            // 
            // mnuExportToExcel
            // 
            this.mnuExportToExcel.Name = "mnuExportToExcel";
            this.mnuExportToExcel.Size = new System.Drawing.Size(112, 22);
            this.mnuExportToExcel.Text = "Excel";
            this.mnuExportToExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);
            // 
            // mnuExportToXML
            // 
            this.mnuExportToXML.Name = "mnuExportToXML";
            this.mnuExportToXML.Size = new System.Drawing.Size(112, 22);
            this.mnuExportToXML.Text = "XML";
            this.mnuExportToXML.Click += new System.EventHandler(this.mnuExportToXML_Click);
            // 
            // mnuExportToOutlook
            // 
            this.mnuExportToOutlook.Name = "mnuExportToOutlook";
            this.mnuExportToOutlook.Size = new System.Drawing.Size(112, 22);
            this.mnuExportToOutlook.Text = "Outlook";
            this.mnuExportToOutlook.Click += new System.EventHandler(this.mnuExportToOutlook_Click);
            // 
            // mnuExportvCard
            // 
            this.mnuExportvCard.Name = "mnuExportvCard";
            this.mnuExportvCard.Size = new System.Drawing.Size(112, 22);
            this.mnuExportvCard.Text = "vCard";
            this.mnuExportvCard.Click += new System.EventHandler(this.mnuExportvCard_Click);
            // 
            // mnuExportToCSV
            // 
            this.mnuExportToCSV.Name = "mnuExportToCSV";
            this.mnuExportToCSV.Size = new System.Drawing.Size(112, 22);
            this.mnuExportToCSV.Text = "CSV";
            this.mnuExportToCSV.Click += new System.EventHandler(this.mnuExportToCSV_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(109, 6);
            // 
            // indexLabel
            // 
            this.indexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.indexLabel.BackColor = System.Drawing.Color.LightGray;
            this.indexLabel.FirstButtonText = "*";
            this.indexLabel.LabelBorderColor = System.Drawing.Color.PowderBlue;
            this.indexLabel.LabelBorderWidth = 0;
            this.indexLabel.LabelHoverForceColor = System.Drawing.Color.LightSteelBlue;
            this.indexLabel.LableBackgroundColor = System.Drawing.Color.LightGray;
            this.indexLabel.Location = new System.Drawing.Point(786, 55);
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.RowSpacing = 0;
            this.indexLabel.Size = new System.Drawing.Size(28, 489);
            this.indexLabel.TabIndex = 121;
            this.indexLabel.LabelClick += new System.EventHandler(this.indexLabel_LabelClick);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.ArrowColor = System.Drawing.Color.White;
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.ContextMenuStrip = this.ExportMenuStrip;
            this.btnExport.DefaultImage = null;
            this.btnExport.DisabledImage = null;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.HotImage = null;
            this.btnExport.Location = new System.Drawing.Point(639, 561);
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = null;
            this.btnExport.PressedImage = null;
            this.btnExport.Size = new System.Drawing.Size(89, 26);
            this.btnExport.SplitMenuStrip = this.ExportMenuStrip;
            this.btnExport.StretchImage = true;
            this.btnExport.TabIndex = 120;
            this.btnExport.Text = "export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.ArrowColor = System.Drawing.Color.White;
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.ContextMenuStrip = this.ImportMenuStrip;
            this.btnImport.DefaultImage = null;
            this.btnImport.DisabledImage = null;
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.HotImage = null;
            this.btnImport.Location = new System.Drawing.Point(541, 561);
            this.btnImport.Name = "btnImport";
            this.btnImport.NormalImage = null;
            this.btnImport.PressedImage = null;
            this.btnImport.Size = new System.Drawing.Size(91, 26);
            this.btnImport.SplitMenuStrip = this.ImportMenuStrip;
            this.btnImport.StretchImage = true;
            this.btnImport.TabIndex = 119;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lvwList
            // 
            this.lvwList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwList.FullRowSelect = true;
            this.lvwList.GridLineColor = System.Drawing.Color.LightGray;
            this.lvwList.HeaderBackColor = System.Drawing.Color.PaleTurquoise;
            this.lvwList.HideSelection = false;
            this.lvwList.IsDrawGridLine = true;
            this.lvwList.Location = new System.Drawing.Point(0, 24);
            this.lvwList.Name = "lvwList";
            this.lvwList.OwnerDraw = true;
            this.lvwList.RowHeight = 17;
            this.lvwList.SelectedBarColor = System.Drawing.Color.SkyBlue;
            this.lvwList.Size = new System.Drawing.Size(563, 195);
            this.lvwList.TabIndex = 115;
            this.lvwList.UseCompatibleStateImageBehavior = false;
            this.lvwList.View = System.Windows.Forms.View.Details;
            this.lvwList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwList_MouseDoubleClick);
            this.lvwList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwList_MouseClick);
            this.lvwList.SelectedIndexChanged += new System.EventHandler(this.lvwList_SelectedIndexChanged);
            this.lvwList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwList_KeyUp);
            this.lvwList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwList_KeyDown);
            // 
            // ContactForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(827, 600);
            this.Controls.Add(this.indexLabel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSIM);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.ndLayoutContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ContactForm";
            this.ndGuiPositionData = "185,45,30,45";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ContactForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContactForm_FormClosing);
            this.Resize += new System.EventHandler(this.ContactForm_Resize);
            this.Controls.SetChildIndex(this.btn_minimize, 0);
            this.Controls.SetChildIndex(this.btn_maximize, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.ndLayoutContainer1, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.btnSIM, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.indexLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_maximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minimize)).EndInit();
            this.ndLayoutContainer1.Panel1.ResumeLayout(false);
            this.ndLayoutContainer1.Panel2.ResumeLayout(false);
            this.ndLayoutContainer1.Panel3.ResumeLayout(false);
            this.ndLayoutContainer1.Panel3.PerformLayout();
            this.ndLayoutContainer1.PanelStatus.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnImgRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImgEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddImage)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSIM)).EndInit();
            this.ImportMenuStrip.ResumeLayout(false);
            this.ExportMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
