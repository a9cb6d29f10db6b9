/*
 * Holds the settings for a colour gradient: a list of colours and a direction that both
 * constructors set to Vertical. LinearColors returns the list itself, so callers who add to it
 * change the gradient. Its setter can replace the list with any list, including null.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
namespace UILibrary.DataGrid
{
    public enum LinearGradientMode
    {
        /// <summary>
        /// Specifies a gradient from left to right.
        /// </summary>
        Horizontal,
        /// <summary>
        /// Specifies a gradient from top to bottom.
        /// </summary>
        Vertical
    }
    public class LinearGradient
    {
        private List<Color> colors;
        private LinearGradientMode mode;
        public LinearGradient()
        {
            colors = new List<Color>();
            mode = LinearGradientMode.Vertical;
        }
        public LinearGradient(Color color1, Color color2)
        {
            colors = new List<Color>();
            mode = LinearGradientMode.Vertical;
            // The colours are stored in argument order, color1 then color2.
            colors.Add(color1);
            colors.Add(color2);
        }
        public List<Color> LinearColors
        {
            get { return colors; }
            set { colors = value; }
        }
        public LinearGradientMode GradientMode
        {
            get { return mode; }
            set { mode = value; }
        }

    }

}
