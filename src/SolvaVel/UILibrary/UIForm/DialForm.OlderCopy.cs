/*
 * A small dial window that forwards every key-down, key-up and key-press to dialPanel, which holds
 * the number being dialled. TelNumber is write-only and passes a preset number to the panel.
 * Closing the form clears the panel's data.
 */
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel.PhoneData;
namespace SolvaVel.UILibrary.UIForm
{
    public partial class DialForm : GuiBaseForm
    {
        public string TelNumber
        {
            // Write-only: the number lives in dialPanel, and there is no getter.
            set { dialPanel.TelNumber = value; }
        }


        public DialForm(ref ContactManager pContactManager)
        {
            cContactManager = pContactManager;
            InitializeComponent();
            this.Text = MyResource.GetString("Dial.Text");            
            ndGuiBackground = MyResourceDLL.GetImage("bgr_small");
        }

        private void Dial_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's key events are handed to the panel unchanged, sender included.
            dialPanel.KeyDown(sender,e);
            
        }

        private void Dial_KeyUp(object sender, KeyEventArgs e)
        {
            dialPanel.KeyUp(sender, e);
        }

        private void Dial_KeyPress(object sender, KeyPressEventArgs e)
        {
            dialPanel.KeyPress(sender, e);
        }

        private void DialForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the panel during FormClosing, before the form is gone.
            dialPanel.ClearData();
        }
    }
}
