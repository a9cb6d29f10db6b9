namespace SolvaVel.UILibrary.CustomControl
{
    partial class ProfileCard
    {
        private System.ComponentModel.IContainer components = null;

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
            this.flpProperyBarContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpProperyBarContainer
            // 
            this.flpProperyBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpProperyBarContainer.Location = new System.Drawing.Point(0, 0);
            this.flpProperyBarContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flpProperyBarContainer.Name = "flpProperyBarContainer";
            this.flpProperyBarContainer.Size = new System.Drawing.Size(376, 30);
            this.flpProperyBarContainer.TabIndex = 0;
            // 
            // ProfileCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpProperyBarContainer);
            this.Name = "ProfileCard";
            this.Size = new System.Drawing.Size(376, 30);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpProperyBarContainer;
    }
}
