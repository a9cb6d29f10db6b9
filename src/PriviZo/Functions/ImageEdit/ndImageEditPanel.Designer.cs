namespace PriviZo.Functions.ImageEdit
{
    partial class ndImageEditPanel
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmStripCut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmStripCut.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmStripCut
            // 
            this.cmStripCut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCut,
            this.tsmiCancel});
            this.cmStripCut.Name = "cmStripCut";
            this.cmStripCut.Size = new System.Drawing.Size(95, 48);
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.Size = new System.Drawing.Size(94, 22);
            this.tsmiCut.Text = "剪切";
            this.tsmiCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiCancel
            // 
            this.tsmiCancel.Name = "tsmiCancel";
            this.tsmiCancel.Size = new System.Drawing.Size(94, 22);
            this.tsmiCancel.Text = "取消";
            this.tsmiCancel.Click += new System.EventHandler(this.tsmiCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ndImageEditPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ndImageEditPanel";
            this.DoubleClick += new System.EventHandler(this.ndImageEditPanel_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.ndImageEditPanel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ndImageEditPanel_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ndImageEditPanel_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ndImageEditPanel_MouseUp);
            this.SizeChanged += new System.EventHandler(this.ndImageEditPanel_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.ndImageEditPanel_MouseEnter);
            this.cmStripCut.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cmStripCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiCancel;
        private System.Windows.Forms.Timer timer1;




    }
}
