/*
 * A single-row card control that shows a label button beside a text value and lets the user edit
 * or delete the pair. Its five-column TableLayoutPanel is the main switch: column 0 holds the
 * delete toggle, 1 the label, 2 the text box, 3 the edit button and 4 the delete confirmation, and
 * columns are shown or hidden by setting their width to a fixed value or 0. The card moves through
 * the CardState values: the constructor picks New or Display, DoEdit sets Edit, the confirm click
 * sets Delete, and CancelChange returns to Display using the data captured at construction. Label
 * and edit clicks raise LabelEdit and PropertyEdit only in Edit state, so the owner does the real
 * editing and writes results back through SetLabel or SetProperty.
 */
using selmevio.ndWin32;
using selmevio.ndWin32.MyPCSuite;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    public class PropertyCardItem : UserControl
    {
        /// <summary>
        /// Raised by the edit button in Edit state with a snapshot of the property taken by
        /// GetProperty, so handlers read the current text, not the value from construction.
        /// </summary>
        public event EventHandler<CardItemPropertyEditEventArgs> PropertyEdit;
        public event EventHandler<CardItemLabelEditEventArgs> LabelEdit;
        /// <summary>
        /// Raised whenever the extend button is clicked; unlike the edit events it does not check
        /// CurrentState.
        /// </summary>
        public event EventHandler ExtendBtnClick;
        /// <summary>
        /// Raised after the card has already hidden itself and set CurrentState to Delete, so
        /// handlers see a card that is no longer shown.
        /// </summary>
        public event EventHandler Delete;

        /// <summary>
        /// Stays Display unless the constructor is told the card is new or DoEdit, CancelChange or
        /// the delete confirmation change it.
        /// </summary>
        private CardState currentState = CardState.Display;
        private bool isSimpleType = true;    //用于控制是否显示文本框中的编辑按钮
        /// <summary>
        /// Placeholder text; the text box shows it in light gray when empty, and txbText_Enter and
        /// txbText_Leave compare against it to tell a placeholder from real input.
        /// </summary>
        private string defaultText = string.Empty;

        //构造函数中参数默认为空，用于新增项
        public PropertyCardItem()
            : this(null, null)
        {

        }
        /// <summary>
        /// Goes through the full constructor with isNew true, so passing existing data here still
        /// produces a card in New state.
        /// </summary>
        public PropertyCardItem(LabelData lData, PropertyData pData)
            : this(lData, pData, true)
        {

        }

        /// <summary>
        /// 初始化构造卡片的显示
        /// </summary>
        /// <param name="lData">标签的值，包含Id,Text</param>
        /// <param name="pData">卡片的值，包含Id，Text</param>
        /// <param name="isNew">是否属于新建卡片</param>
        public PropertyCardItem(LabelData lData, PropertyData pData, bool isNew)
        {
            // InitializeComponent must run first because Init and the code below use the controls
            // and column styles it creates.
            this.InitializeComponent();
            this.Init();

            this.ndPExtend.MouseHoverImage = MyResourceDLL.GetImage("message");
            this.ndPExtend.MouseLeaveImage = MyResourceDLL.GetImage("message");
            this.ndPExtend.MouseDownImage = MyResourceDLL.GetImage("message");
            this.ndPExtend.Cursor = Cursors.Hand;

            // These references are kept as given and later used by CancelChange to restore the
            // card; either may be null.
            this.oldLabelData = lData;
            this.oldPropertyData = pData;

            //若包含旧值，构造函数使用旧值
            if (lData != null)
            {
                // LabelText is stored in the label button itself, while the ids and values live in
                // fields.
                this.LabelId = lData.Id;
                this.LabelText = lData.Text;
                this.LabelValue = lData.Value;
            }

            if (pData != null)
            {
                this.PropertyId = pData.Id;
                this.PropertyText = pData.Text;
                this.PropertyValue = pData.Value;
            }

            if (isNew == true)
            {
                // In New state the text box is editable at once and columns 4 and, for simple
                // types, 3 are collapsed, but column 0 keeps its designer width of 30.
                this.currentState = CardState.New;

                // isSimpleType still holds its field initializer value at this point, because no
                // setter can run before the constructor finishes.
                if (this.isSimpleType == true)
                {
                    this.tlpContainer.ColumnStyles[3].Width = 0;
                    this.txbText.Width = 250;
                    this.ndPExtend.Visible = false;
                }
                else
                {
                    this.tlpContainer.ColumnStyles[3].Width = 30;
                }
                this.txbText.ReadOnly = false;
                this.tlpContainer.ColumnStyles[4].Width = 0;
            }
            else
            {
                // isExtend is still false here, so the extend button starts hidden; setting
                // IsExtend afterwards shows it while the card is in Display.
                if (this.isExtend == true)
                {
                    this.ndPExtend.Visible = true;
                }
                else
                {
                    this.ndPExtend.Visible = false;
                }
                // Display state collapses the delete toggle, edit button and delete confirmation,
                // leaving only the label and the text column.
                this.tlpContainer.ColumnStyles[0].Width = 0;
                this.tlpContainer.ColumnStyles[3].Width = 0;
                this.tlpContainer.ColumnStyles[4].Width = 0;
            }

        }

        //记录当前编辑项的相关信息
        private int uID;
        private int identifier;
        private int labelId;
        private string labelValue;
        private int propertyId;
        private object propertyValue;

        private Image picDelImage;
        private Image picDelConfirmImage;

        private LabelData oldLabelData;
        private PropertyData oldPropertyData;

        /// <summary>
        /// 用于连通数据库的UID
        /// </summary>
        public int UID
        {
            // An id kept only for the caller; nothing in this control reads it.
            get { return this.uID; }
            set { this.uID = value; }
        }
        /// <summary>
        /// 用于辨别不同类型数据的编号（例如:邮箱）
        /// </summary>
        public int Identifier
        {
            get { return this.identifier; }
            set { this.identifier = value; }
        }

        //对标签和属性的处理

        public int LabelId
        {
            get { return this.labelId; }
            set { this.labelId = value; }
        }
        public string LabelText
        {
            // Reads and writes the label button directly, so changing it updates the screen
            // immediately.
            get { return this.ndPicLabel.LabelText; }
            set { this.ndPicLabel.LabelText = value; }
        }
        public string LabelValue
        {
            get { return this.labelValue; }
            set { this.labelValue = value; }
        }
        public string DelConfirmLabelText
        {
            get { return this.ndPicDelConfirm.LabelText; }
            set { this.ndPicDelConfirm.LabelText = value; }
        }

        public int PropertyId
        {
            get { return this.propertyId; }
            set { this.propertyId = value; }
        }
        public string PropertyText
        {
            // Backed by the text box, so while the placeholder is shown this returns the
            // placeholder text.
            get { return this.txbText.Text; }
            set { this.txbText.Text = value; }
        }
        public object PropertyValue
        {
            // An arbitrary object kept alongside the visible text; the control never displays or
            // converts it.
            get { return this.propertyValue; }
            set { this.propertyValue = value; }
        }

        /// <summary>
        /// 编辑状态下的删除按钮图片
        /// </summary>
        public Image PicDelImage
        {
            get { return this.picDelImage; }
            set { this.picDelImage = value; }
        }
        /// <summary>
        /// 编辑状态下的删除确认按钮图片
        /// </summary>
        public Image PicDelConfirmImage
        {
            get { return this.picDelConfirmImage; }
            set { this.picDelConfirmImage = value; }
        }
        /// <summary>
        /// 删除确认背景
        /// </summary>
        public ndPictureButton PicDelConfirm
        {
            get { return this.ndPicDelConfirm; }
            set { this.ndPicDelConfirm = value; }
        }
        /// <summary>
        /// 标签背景图片
        /// </summary>
        public ndPictureButton PicLabelBackgroud
        {
            get { return this.ndPicLabel; }
            set { this.ndPicLabel = value; }
        }
        /// <summary>
        /// 右侧的编辑背景图
        /// </summary>
        public ndPictureButton PicEdit
        {
            get { return this.ndPicEdit; }
            set { this.ndPicEdit = value; }
        }

        /// <summary>
        /// 记录标签改变前的值
        /// </summary>
        public LabelData OldLabelData
        {
            get { return this.oldLabelData; }
        }
        /// <summary>
        /// 记录属性改变前的值
        /// </summary>
        public PropertyData OldPropertyData
        {
            get { return this.oldPropertyData; }
        }
        /// <summary>
        /// 当前项状态(new,edit,delete,display)
        /// </summary>
        public CardState CurrentState
        {
            // Read-only from outside; only the constructor, DoEdit, CancelChange and the delete
            // confirmation click change it.
            get { return this.currentState; }
        }

        /// <summary>
        /// 控制右侧是否有编辑按钮
        /// </summary>
        public bool IsSimpleType
        {
            get { return this.isSimpleType; }
            set
            {
                this.isSimpleType = value;
                // In Display state column 3 is left collapsed; the new value only takes effect in
                // New or Edit state, or on the next DoEdit.
                if (this.currentState != CardState.Display)
                {
                    if (value == true)
                    {
                        this.tlpContainer.ColumnStyles[3].Width = 0;
                    }
                    else
                    {
                        this.tlpContainer.ColumnStyles[3].Width = 25;
                    }
                }
            }
        }
        private bool isExtend;
        /// <summary>
        /// 右侧是否有展开按钮
        /// </summary>
        public bool IsExtend
        {
            get { return this.isExtend; }
            set
            {
                this.isExtend = value;
                // Outside Display state the value is stored but the button is not touched, since
                // DoEdit hides it while editing.
                if (currentState == CardState.Display)
                {
                    if (value == true)
                    {
                        this.ndPExtend.Visible = true;
                    }
                    else
                    {
                        this.ndPExtend.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 设置卡片的默认文本
        /// </summary>
        public string DefaultText
        {
            get { return this.defaultText; }
            set
            {
                // Only a box still showing the old placeholder is replaced, so text the user typed
                // is kept. Example: with default "A" and text "A", setting "B" shows gray "B";
                // with text "X", the text stays "X" and only the stored default becomes "B".
                if (this.txbText.Text == this.defaultText)
                {
                    this.txbText.ForeColor = Color.LightGray;
                    this.txbText.Text = value;
                }
                this.defaultText = value;
            }
        }


        /// <summary>
        /// The argument must be non-null; its three fields are copied onto the card, with the text
        /// going straight to the label button.
        /// </summary>
        public void SetLabel(LabelData data)
        {
            this.LabelId = data.Id;
            this.LabelText = data.Text;
            this.LabelValue = data.Value;
        }

        public void SetProperty(PropertyData data)
        {
            this.PropertyId = data.Id;
            this.PropertyText = data.Text;
            this.PropertyValue = data.Value;
        }

        /// <summary>
        /// Returns a new object each call, so changing the result does not change the card.
        /// </summary>
        public PropertyData GetProperty()
        {
            return new PropertyData
            {
                Id = this.PropertyId,
                Text = this.PropertyText,
                Value = this.PropertyValue
            };
        }

        public LabelData GetLabel()
        {
            return new LabelData
            {
                Id = this.LabelId,
                Text = this.LabelText,
                Value = this.LabelValue
            };
        }

        /// <summary>
        /// 进入编辑状态
        /// </summary>
        public void DoEdit()
        {
            // Entering Edit shows column 0 (the delete toggle) and collapses column 4, so any open
            // delete confirmation is closed.
            this.ndPExtend.Visible = false;
            this.tlpContainer.ColumnStyles[0].Width = 30;
            // Simple values are typed straight into the text box; other values keep the box
            // read-only and show the edit button, whose click raises PropertyEdit for the owner to
            // supply the value.
            if (this.IsSimpleType == true)
            {
                this.tlpContainer.ColumnStyles[3].Width = 0;
                this.txbText.ReadOnly = false;
            }
            else
            {
                this.tlpContainer.ColumnStyles[3].Width = 30;
                this.txbText.ReadOnly = true;
            }
            this.tlpContainer.ColumnStyles[4].Width = 0;
            this.currentState = CardState.Edit;

            // A label left empty gets a fixed fallback text so the label button has something to
            // show and click.
            if (this.LabelText == string.Empty)
            {
                this.LabelText = "其他";
            }
        }
        /// <summary>
        /// 退出编辑状态
        /// </summary>
        public void ApplyChange()
        {
            // Only the layout and read-only flag change here; CurrentState is left as it was.
            this.tlpContainer.ColumnStyles[0].Width = 0;
            this.tlpContainer.ColumnStyles[3].Width = 0;
            this.tlpContainer.ColumnStyles[4].Width = 0;
            this.txbText.ReadOnly = true;
        }

        public void CancelChange()
        {
            // Both values saved by the constructor must be non-null here, which is not the case
            // for a card built with the parameterless constructor.
            this.LabelId = this.oldLabelData.Id;
            this.LabelText = oldLabelData.Text;
            this.LabelValue = oldLabelData.Value;

            this.PropertyId = this.oldPropertyData.Id;
            this.PropertyText = oldPropertyData.Text;
            this.PropertyValue = oldPropertyData.Value;

            this.currentState = CardState.Display;


            this.tlpContainer.ColumnStyles[0].Width = 0;
            this.tlpContainer.ColumnStyles[3].Width = 0;
            this.tlpContainer.ColumnStyles[4].Width = 0;
            this.txbText.ReadOnly = true;
        }

        /// <summary>
        /// 初始化设置
        /// </summary>
        private void Init()
        {

            // The delete toggle compares its current image against these exact Image instances, so
            // the same objects must be assigned here and swapped in the click handler.
            this.picDelImage = MyResourceDLL.GetImage("expand");
            this.picDelConfirmImage = MyResourceDLL.GetImage("delete_confirm");
            this.picDel.BackgroundImage = this.picDelImage;

            // defaultText is still its initial value at this point; a DefaultText set later
            // replaces this text through its setter.
            this.txbText.Text = this.defaultText;

            this.panel1.Visible = false;

            // Each click flips three things together: the toggle image, column 4 between 0 and 70,
            // and the confirm panel's visibility. Example: from width 0 a click gives 70 and shows
            // the panel; a second click gives 0 and hides it.
            this.picDel.Click += (sender, e) =>
                {
                    this.picDel.BackgroundImage = this.picDel.BackgroundImage == this.picDelImage ? this.picDelConfirmImage : this.picDelImage;
                    this.tlpContainer.ColumnStyles[4].Width = this.tlpContainer.ColumnStyles[4].Width == 70 ? 0 : 70;
                    this.panel1.Visible = this.panel1.Visible == true ? false : true;
                };

            this.ndPicDelConfirm.Click += (sender, e) =>
                {
                    // State is set and the card hidden before Delete is raised, so handlers can
                    // rely on CurrentState being Delete.
                    this.currentState = CardState.Delete;
                    this.Hide();
                    if (Delete != null)
                    {
                        Delete(this, new EventArgs());
                    }
                };

            this.ndPicEdit.Click += (sender, e) =>
                {
                    // Clicks outside Edit state are ignored, so New and Display cards never raise
                    // PropertyEdit.
                    if (this.currentState == CardState.Edit)
                    {
                        if (PropertyEdit != null)
                        {
                            CardItemPropertyEditEventArgs args = new CardItemPropertyEditEventArgs();
                            PropertyData property = GetProperty();
                            args.Id = property.Id;
                            args.Text = property.Text;
                            args.Value = property.Value;
                            this.PropertyEdit(this, args);
                        }

                    }
                };
            this.ndPicLabel.Click += (sender, e) =>
                {
                    // Same rule as the edit button: the label is only editable through LabelEdit
                    // in Edit state.
                    if (this.currentState == CardState.Edit)
                    {
                        if (LabelEdit != null)
                        {
                            CardItemLabelEditEventArgs args = new CardItemLabelEditEventArgs();
                            LabelData label = GetLabel();
                            args.Id = label.Id;
                            args.Text = label.Text;
                            args.Value = label.Value;
                            this.LabelEdit(this, args);
                        }
                    }
                };
            this.ndPExtend.Click += (sender, e) =>
                {
                    if (this.ExtendBtnClick != null)
                    {
                        // The original click EventArgs is passed on unchanged.
                        this.ExtendBtnClick(this, e);
                    }
                };

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Every resize forces the height back to 30, which fits the single 30-pixel row,
            // whatever size the designer or parent gives.
            this.Height = 30;
        }

        /// <summary>
        /// Carries a copy of the property's fields to PropertyEdit handlers; changes made to it do
        /// not flow back to the card.
        /// </summary>
        public class CardItemPropertyEditEventArgs : EventArgs
        {
            public int Id;
            public string Text;
            public object Value;
        }
        public class CardItemLabelEditEventArgs : EventArgs
        {
            public int Id;
            public string Text;
            public string Value;
        }

        /// <summary>
        /// Plain data holder used both as input to the constructor and SetLabel and as the saved
        /// copy for CancelChange.
        /// </summary>
        public class LabelData
        {
            public int Id;
            public string Text;
            public string Value;
        }

        public class PropertyData
        {
            public int Id;
            public string Text;
            public object Value;
        }

        /// <summary>
        /// New and Display are set by the constructor, Edit by DoEdit, Delete by the confirm click;
        /// CancelChange always returns to Display.
        /// </summary>
        public enum CardState
        {
            New,
            Edit,
            Delete,
            Display
        }

        private void txbText_Enter(object sender, EventArgs e)
        {
            // Comparison ignores surrounding spaces, so a placeholder is recognised even if
            // padded; matching text typed by the user is also cleared.
            if (this.txbText.Text.Trim() == this.defaultText.Trim())
            {
                this.txbText.Text = string.Empty;
                this.txbText.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void txbText_Leave(object sender, EventArgs e)
        {
            // A blank or whitespace-only entry is replaced by the placeholder in gray; any other
            // text is shown in black.
            if (this.txbText.Text.Trim() == string.Empty)
            {
                this.txbText.Text = this.defaultText;
                this.txbText.ForeColor = Color.LightGray;
            }
            else
            {
                this.txbText.ForeColor = System.Drawing.Color.Black;
            }
        }

        private IContainer components;
        private ndPictureButton ndPicLabel;
        private ndPictureButton ndPicEdit;
        private TextBox txbText;
        private Panel panel1;
        private TableLayoutPanel tlpContainer;
        private Panel panel5;
        private ndPanel panel4;
        private Panel panel3;
        private Panel panel2;
        private PictureBox picDel;
        private ndPictureButton nd;
        private ndPictureButton ndPicDelConfirm;
        private ndPictureButton ndPExtend;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five-column table with widths 30, 100, percent, 30 and 75 in a single row;
        /// the code above refers to these columns by index, so reordering them changes which part
        /// each width change hides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PropertyCardItem));
            this.panel1 = new Panel();
            this.ndPicDelConfirm = new ndPictureButton(this.components);
            this.nd = new ndPictureButton(this.components);
            this.tlpContainer = new TableLayoutPanel();
            this.panel5 = new Panel();
            this.ndPicEdit = new ndPictureButton(this.components);
            this.panel4 = new ndPanel(this.components);
            this.ndPExtend = new ndPictureButton(this.components);
            this.txbText = new TextBox();
            this.panel3 = new Panel();
            this.ndPicLabel = new ndPictureButton(this.components);
            this.panel2 = new Panel();
            this.picDel = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.ndPicDelConfirm)).BeginInit();
            ((ISupportInitialize)(this.nd)).BeginInit();
            this.tlpContainer.SuspendLayout();
            this.panel5.SuspendLayout();
            ((ISupportInitialize)(this.ndPicEdit)).BeginInit();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.ndPExtend)).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.ndPicLabel)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.picDel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ndPicDelConfirm);
            this.panel1.Controls.Add(this.nd);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(436, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(75, 30);
            this.panel1.TabIndex = 7;
            // 
            // ndPicDelConfirm
            // 
            this.ndPicDelConfirm.Cursor = Cursors.Hand;
            this.ndPicDelConfirm.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPicDelConfirm.Image = ((Image)(resources.GetObject("ndPicDelConfirm.Image")));
            this.ndPicDelConfirm.LabelFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPicDelConfirm.LabelText = "删 除";
            this.ndPicDelConfirm.LabelTextAlign = ContentAlignment.MiddleCenter;
            this.ndPicDelConfirm.LabelTextColor = Color.White;
            this.ndPicDelConfirm.Location = new Point(0, 1);
            this.ndPicDelConfirm.MouseDownImage = ((Image)(resources.GetObject("ndPicDelConfirm.MouseDownImage")));
            this.ndPicDelConfirm.MouseHoverImage = ((Image)(resources.GetObject("ndPicDelConfirm.MouseHoverImage")));
            this.ndPicDelConfirm.MouseLeaveImage = ((Image)(resources.GetObject("ndPicDelConfirm.MouseLeaveImage")));
            this.ndPicDelConfirm.Name = "ndPicDelConfirm";
            this.ndPicDelConfirm.ndAutoSize = false;
            this.ndPicDelConfirm.ndGuiPositionData = "3,3,3,3";
            this.ndPicDelConfirm.Size = new Size(65, 28);
            this.ndPicDelConfirm.TabIndex = 1;
            this.ndPicDelConfirm.TabStop = false;
            // 
            // nd
            // 
            this.nd.Cursor = Cursors.Hand;
            this.nd.Dock = DockStyle.Fill;
            this.nd.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.nd.LabelFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.nd.LabelText = "";
            this.nd.LabelTextAlign = ContentAlignment.BottomCenter;
            this.nd.LabelTextColor = Color.White;
            this.nd.Location = new Point(0, 0);
            this.nd.MouseDownImage = null;
            this.nd.MouseHoverImage = null;
            this.nd.MouseLeaveImage = null;
            this.nd.Name = "nd";
            this.nd.ndAutoSize = true;
            this.nd.ndGuiPositionData = "0,0,0,0";
            this.nd.Size = new Size(75, 30);
            this.nd.SizeMode = PictureBoxSizeMode.AutoSize;
            this.nd.TabIndex = 0;
            this.nd.TabStop = false;
            // 
            // tlpContainer
            // 
            this.tlpContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tlpContainer.ColumnCount = 5;
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tlpContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tlpContainer.Controls.Add(this.panel1, 4, 0);
            this.tlpContainer.Controls.Add(this.panel5, 3, 0);
            this.tlpContainer.Controls.Add(this.panel4, 2, 0);
            this.tlpContainer.Controls.Add(this.panel3, 1, 0);
            this.tlpContainer.Controls.Add(this.panel2, 0, 0);
            this.tlpContainer.Location = new Point(0, 0);
            this.tlpContainer.Name = "tlpContainer";
            this.tlpContainer.RowCount = 1;
            this.tlpContainer.RowStyles.Add(new RowStyle());
            this.tlpContainer.Size = new Size(511, 30);
            this.tlpContainer.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ndPicEdit);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(406, 0);
            this.panel5.Margin = new Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(30, 30);
            this.panel5.TabIndex = 9;
            // 
            // ndPicEdit
            // 
            this.ndPicEdit.BackColor = Color.OliveDrab;
            this.ndPicEdit.Cursor = Cursors.Hand;
            this.ndPicEdit.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPicEdit.Image = ((Image)(resources.GetObject("ndPicEdit.Image")));
            this.ndPicEdit.LabelFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPicEdit.LabelText = "";
            this.ndPicEdit.LabelTextAlign = ContentAlignment.BottomCenter;
            this.ndPicEdit.LabelTextColor = Color.White;
            this.ndPicEdit.Location = new Point(2, 2);
            this.ndPicEdit.Margin = new Padding(2);
            this.ndPicEdit.MouseDownImage = ((Image)(resources.GetObject("ndPicEdit.MouseDownImage")));
            this.ndPicEdit.MouseHoverImage = ((Image)(resources.GetObject("ndPicEdit.MouseHoverImage")));
            this.ndPicEdit.MouseLeaveImage = ((Image)(resources.GetObject("ndPicEdit.MouseLeaveImage")));
            this.ndPicEdit.Name = "ndPicEdit";
            this.ndPicEdit.ndAutoSize = true;
            this.ndPicEdit.ndGuiPositionData = "0,0,0,0";
            this.ndPicEdit.Size = new Size(25, 25);
            this.ndPicEdit.SizeMode = PictureBoxSizeMode.AutoSize;
            this.ndPicEdit.TabIndex = 3;
            this.ndPicEdit.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackgroundImageLayout = ImageLayout.None;
            this.panel4.Controls.Add(this.ndPExtend);
            this.panel4.Controls.Add(this.txbText);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(133, 0);
            this.panel4.Margin = new Padding(3, 0, 3, 0);
            this.panel4.Name = "panel4";
            this.panel4.ndBackgroundImage = ((Image)(resources.GetObject("panel4.ndBackgroundImage")));
            this.panel4.ndGuiPositionData = "13,13,13,13";
            this.panel4.Size = new Size(270, 30);
            this.panel4.TabIndex = 9;
            // 
            // ndPExtend
            // 
            this.ndPExtend.Anchor = AnchorStyles.Right;
            this.ndPExtend.BackColor = Color.Transparent;
            this.ndPExtend.Cursor = Cursors.Hand;
            this.ndPExtend.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPExtend.LabelFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPExtend.LabelText = "";
            this.ndPExtend.LabelTextAlign = ContentAlignment.BottomCenter;
            this.ndPExtend.LabelTextColor = Color.White;
            this.ndPExtend.Location = new Point(243, 7);
            this.ndPExtend.MouseDownImage = null;
            this.ndPExtend.MouseHoverImage = null;
            this.ndPExtend.MouseLeaveImage = null;
            this.ndPExtend.Name = "ndPExtend";
            this.ndPExtend.ndAutoSize = true;
            this.ndPExtend.ndGuiPositionData = "0,0,0,0";
            this.ndPExtend.Size = new Size(16, 16);
            this.ndPExtend.SizeMode = PictureBoxSizeMode.AutoSize;
            this.ndPExtend.TabIndex = 9;
            this.ndPExtend.TabStop = false;
            // 
            // txbText
            // 
            this.txbText.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txbText.BackColor = Color.White;
            this.txbText.BorderStyle = BorderStyle.None;
            this.txbText.Location = new Point(10, 8);
            this.txbText.Margin = new Padding(0);
            this.txbText.Name = "txbText";
            this.txbText.ReadOnly = true;
            this.txbText.Size = new Size(250, 14);
            this.txbText.TabIndex = 5;
            this.txbText.Leave += new EventHandler(this.txbText_Leave);
            this.txbText.Enter += new EventHandler(this.txbText_Enter);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ndPicLabel);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(31, 0);
            this.panel3.Margin = new Padding(1, 0, 1, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(98, 30);
            this.panel3.TabIndex = 9;
            // 
            // ndPicLabel
            // 
            this.ndPicLabel.BackColor = Color.Gainsboro;
            this.ndPicLabel.Cursor = Cursors.Hand;
            this.ndPicLabel.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPicLabel.Image = ((Image)(resources.GetObject("ndPicLabel.Image")));
            this.ndPicLabel.LabelFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ndPicLabel.LabelText = "";
            this.ndPicLabel.LabelTextAlign = ContentAlignment.MiddleCenter;
            this.ndPicLabel.LabelTextColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(71)))), ((int)(((byte)(124)))));
            this.ndPicLabel.Location = new Point(0, 0);
            this.ndPicLabel.Margin = new Padding(0);
            this.ndPicLabel.MouseDownImage = ((Image)(resources.GetObject("ndPicLabel.MouseDownImage")));
            this.ndPicLabel.MouseHoverImage = ((Image)(resources.GetObject("ndPicLabel.MouseHoverImage")));
            this.ndPicLabel.MouseLeaveImage = ((Image)(resources.GetObject("ndPicLabel.MouseLeaveImage")));
            this.ndPicLabel.Name = "ndPicLabel";
            this.ndPicLabel.ndAutoSize = true;
            this.ndPicLabel.ndGuiPositionData = "0,0,0,0";
            this.ndPicLabel.Size = new Size(97, 30);
            this.ndPicLabel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.ndPicLabel.TabIndex = 1;
            this.ndPicLabel.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.picDel);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(30, 30);
            this.panel2.TabIndex = 9;
            // 
            // picDel
            // 
            this.picDel.BackgroundImage = ((Image)(resources.GetObject("picDel.BackgroundImage")));
            this.picDel.BackgroundImageLayout = ImageLayout.Center;
            this.picDel.Cursor = Cursors.Hand;
            this.picDel.Dock = DockStyle.Fill;
            this.picDel.Location = new Point(0, 0);
            this.picDel.Name = "picDel";
            this.picDel.Size = new Size(30, 30);
            this.picDel.TabIndex = 9;
            this.picDel.TabStop = false;
            // 
            // PropertyCardItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpContainer);
            this.Name = "PropertyCardItem";
            this.Size = new Size(511, 125);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.ndPicDelConfirm)).EndInit();
            ((ISupportInitialize)(this.nd)).EndInit();
            this.tlpContainer.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((ISupportInitialize)(this.ndPicEdit)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)(this.ndPExtend)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.ndPicLabel)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.picDel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
