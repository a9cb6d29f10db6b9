/*
 * Edits the name and address of one SIM contact. The constructor either takes the manager's entry
 * at an index or, for -1, creates a new entry in the first slot whose indexer returns null. Save
 * checks that the chosen slot exists in ContactSIMCache and writes the trimmed fields through
 * ContactSIMCache.Instance.Edit. The dialog's result reports OK only after a successful edit.
 */
using System;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel.PhoneData;
using solvaVel;
using WindowsComputer;
using WindowsMobile;
namespace SolvaVel.UILibrary.UIForm
{
    public partial class EditSIMContactForm : GuiBaseForm
    {
        /// <summary>
        /// This static manager is shared by every form built with the single-argument constructor.
        /// </summary>
        private static SIMDataManager simDataManager = new SIMDataManager();

        /// <summary>
        /// Edits slot id of the phone's SIM; a free slot is filled by Save.
        /// </summary>
        public EditSIMContactForm(int id)
            : this(ref simDataManager, id)
        {
            // id is set only after the chained constructor has run, so that constructor cannot see
            // it. It is read only as the last fallback when saving.
            this.id = id;
        }

        public EditSIMContactForm(ref SIMDataManager pSimDataManager,int Index)
        {
            // -1 means no free slot was picked; only the add path changes it.
            item = -1;
            sSimDataManager = pSimDataManager;
            if (Index == -1)
            {
                sSimData = new SIMData();
                // Slots are probed from 1 upward until the indexer returns null. For example, with
                // slots 1 and 2 filled, the new entry gets 3 as both SIMID and item.
                int i = 1;
                while (true)
                {
                    if (sSimDataManager[i] == null)
                    {
                        sSimData.SIMID = i;
                        item = i;
                        break;
                    }
                    else
                        i++;
                }
            }
            else
            {
                // The indexer may return null here. The text boxes are then left empty, and saving
                // falls back to item or id.
                sSimData = sSimDataManager[Index];
            }
            InitializeComponent();
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnSave.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnSave.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnSave.MouseLeaveImage = MyResourceDLL.GetImage("button");

            labelName.Text = Resource.GetInstance().GetString("ContactSIM.Label.Name");
            labelAddress.Text = Resource.GetInstance().GetString("ContactSIM.Label.Address");
            btnExit.LabelText = Resource.GetInstance().GetString("Common.Button.Cancel");
            btnSave.LabelText = Resource.GetInstance().GetString("Common.Button.OK");

            AddToControl(btnExit);
            AddToControl(btnSave);

            // Starting with Cancel means any close other than a successful save reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            if (sSimData != null)
            {
                textBoxName.Text = sSimData.Name;
                textBoxAddress.Text = sSimData.Address;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The slot comes from the loaded entry's SIMID if there is one, otherwise from item
            // when it is positive, otherwise from id. A new entry always has SIMID equal to item,
            // so the id fallback applies only when the index looked up gave null.
            int slot = sSimData != null ? sSimData.SIMID : (item > 0 ? item : id);
            // A new entry on a full SIM gets the slot after the last one, which the SIM does not have.
            if (!ContactSIMCache.Instance.Contacts.ContainsKey(slot))
            {
                MessageBox.Show(Resource.GetInstance().GetString("Contact.Message.SimContactFull"), MyResource.GetString("Common.Message.Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ContactSIMCache.Instance.Edit(new ContactSIMItem { ID = slot, Name = textBoxName.Text.Trim(), Address = textBoxAddress.Text.Trim() });
            // Setting DialogResult closes a form shown with ShowDialog. The same holds for the
            // Cancel handler.
            this.DialogResult = DialogResult.OK;
        }
    }
}
