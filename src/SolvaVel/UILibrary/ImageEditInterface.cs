using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// How the image editor opens: free editing, or cutting to a fixed size.
    /// </summary>
    public enum EditStyle
    {
        Free,
        FixedSize
    }

    /// <summary>
    /// Opens the image editor (EditForm) over a picture and hands back what it made of it.
    /// </summary>
    public class ImageEditInterface
    {
        /// <summary>Whether the editor was left with OK.</summary>
        public bool IsImageChange { get; private set; }

        public Image ShowEditForm(Form owner, Resource resource, Image image)
        {
            return Show(owner, new EditForm(resource, image, EditStyle.Free), image);
        }

        /// <summary>Edits the picture for a place of the given size: the editor starts cutting at that size.</summary>
        public Image ShowEditForm(Form owner, Resource resource, Image image, Size size)
        {
            EditForm editor = new EditForm(resource, image, EditStyle.FixedSize);
            editor.FixedSize = size;
            return Show(owner, editor, image);
        }

        private Image Show(Form owner, EditForm editor, Image image)
        {
            using (editor)
            {
                IsImageChange = editor.ShowDialog(owner) == DialogResult.OK;
                return IsImageChange ? editor.Result : image;
            }
        }
    }
}
