/*
 * Scrolls the form's content vertically by the drag between mouse-down and mouse-up. For drags of
 * at least 10 px it then raises MouseScoll with the dominant direction and both drag distances.
 */
using System;
using System.Windows.Forms;
using System.Drawing;



namespace UILibrary.Form
{
	public class ScollForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 发生鼠标滚动的事件
		/// </summary>
		public event EventHandler<MousesEventArgs> MouseScoll;
        internal int X;
        internal int Y;

		public ScollForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ScollForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(238, 245);
			this.Name = "ScollForm";
			this.MouseUp += new MouseEventHandler(ScollForm_MouseUp);
            this.MouseDown += new MouseEventHandler(ScollForm_MouseDown);
			this.ResumeLayout(false);
		}

		private void ScollForm_MouseDown(object sender, MouseEventArgs e)
		{
            X = e.X;
            Y = e.Y;
		}

		private void ScollForm_MouseUp(object sender, MouseEventArgs e)
		{

            int deal_x = e.X - X;
            int deal_y = e.Y - Y;

            // The getter returns negative offsets while the setter expects positive ones,
            // so the position is negated before the drag distance is applied.
            Point p = base.AutoScrollPosition;
            // From (0, -100) this gives (0, 100); an upward drag of 30 px (deal_y -30) then makes
            // it 130, scrolling further down.
            p = new Point(-p.X, -p.Y);
            p.Y -= deal_y;
            base.AutoScrollPosition = p;

            // Short drags still scroll but raise no event.
            if (Math.Max(Math.Abs(X - e.X),Math.Abs(Y-e.Y))<10)
            {
                return;
            }
            // Equal distances count as vertical.
            if (Math.Abs(this.X - e.X) > Math.Abs(Y - e.Y))
			{
				
				// The pointer moved left when the start X is greater than the end X.
				if (X - e.X > 0)
				{
				
					if (null != MouseScoll)
					{
                        MouseScoll(this, new MousesEventArgs(MouseDirect.Left, deal_x, deal_y));

					}
				}
                else
                {
                    if (null != MouseScoll)
                    {
                        MouseScoll(this, new MousesEventArgs(MouseDirect.Right, deal_x, deal_y));

                    }
                }
				
			}
			else
			{
				if (Y - e.Y > 0)
				{
					if (null != MouseScoll)
					{
						MouseScoll(this, new MousesEventArgs(MouseDirect.Up, deal_x, deal_y));
					}
				}
				else
				{
					if (null != MouseScoll)
					{
						MouseScoll(this, new MousesEventArgs(MouseDirect.Down, deal_x, deal_y));

					}
				}
				
			}
		}
	}
}
