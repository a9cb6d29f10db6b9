using System.Windows.Forms;

namespace UILibrary.DataGrid
{
    /// <summary>
    /// One column header of a HeaderControl.
    /// </summary>
    public class Header
    {
        public string Text;
        public int Width;
        public int Left;
        public HorizontalAlignment TextAlign = HorizontalAlignment.Left;
        public bool Pushed;

        public Header(string text)
        {
            Text = text;
        }
    }
}
