/*
 * Tests open ImageEditInterface's edit dialog through ShowEditForm and press its buttons by
 * calling their handlers inside the Ui.Answering callback, which runs while the dialog is modal.
 * Returning None from the callback leaves the dialog's result to the OK or exit handler that was
 * called. Edit hands back whatever ShowEditForm returned, and IsImageChange tells whether the last
 * edit changed the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class EditFormTests
    {
        private static Image Edit(Func<Image> open, params string[] buttons)
        {
            Image result = null;
            Ui.Answering(dialog =>
            {
                foreach (string button in buttons)
                    Ui.Call(dialog, button, null, EventArgs.Empty);
                return DialogResult.None;
            }, () => result = open());
            return result;
        }

        [Fact]
        public void RotatesAndFlipsAndOkHandsTheImageBack()
        {
            var editor = new ImageEditInterface();
            // No DPI recorded, as in a JPEG that records none.
            var source = new Bitmap(60, 30);
            source.SetPixel(0, 0, Color.Blue);
            // Rotating right turns 60x30 into 30x60 and moves the blue pixel to the top right.
            // Flipping X brings it back to (0,0), and zooming leaves the returned size alone.
            Image image = Edit(() => editor.ShowEditForm(null, null, source), "btnRotateRight_Click", "btnFlipX_Click", "btnZoonUp_Click", "btn_OK_Click");
            Assert.True(editor.IsImageChange);
            Assert.Equal(new Size(30, 60), image.Size);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)image).GetPixel(0, 0).ToArgb());

            // Restore undoes the rotation, so OK returns the original 60x30.
            Image restored = Edit(() => editor.ShowEditForm(null, null, source), "btnRotateRight_Click", "btnRestore_Click", "btn_OK_Click");
            Assert.Equal(source.Size, restored.Size);

            // Exit drops the edit, so the same source object comes back and IsImageChange reads
            // false.
            Image unchanged = Edit(() => editor.ShowEditForm(null, null, source), "btnRotateRight_Click", "btn_exit_Click");
            Assert.False(editor.IsImageChange);
            Assert.Same(source, unchanged);
        }

        [Fact]
        public void AFixedSizeEditCutsToThatSize()
        {
            var editor = new ImageEditInterface();
            var source = new Bitmap(200, 100);
            // Unlike the first test, this image records a resolution.
            source.SetResolution(96, 96);
            // Cutting with a fixed size of 40x80 returns exactly that size, even from a 200x100
            // source.
            Image image = Edit(() => editor.ShowEditForm(null, null, source, new Size(40, 80)), "btnCut_Click", "btn_OK_Click");
            Assert.Equal(new Size(40, 80), image.Size);
        }
    }
}
