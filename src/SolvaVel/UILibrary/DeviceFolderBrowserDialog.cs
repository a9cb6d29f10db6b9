/*
 * A modal picker for a folder on the connected phone. It uses a tree whose node Name is the device
 * path with a trailing backslash and whose Text is the folder name. Folders load lazily, one level
 * ahead: expanding a node fetches its children's subfolders from DirectoryDevice. Selecting a node
 * records its path, and setting SelectedPath walks and loads the tree down to the matching node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsMobile;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// Lets the user choose a folder of the phone; SelectedPath is its device path.
    /// </summary>
    public class DeviceFolderBrowserDialog : Form
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, Name = "tree" };
        private readonly Button btnOK = new Button { Name = "btnOK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 80 };
        private readonly Button btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 80 };

        private string selectedPath = string.Empty;

        public DeviceFolderBrowserDialog()
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(tree);
            Controls.Add(buttons);
            ClientSize = new Size(320, 360);
            StartPosition = FormStartPosition.CenterParent;
            Text = MyResource.GetString("PhotoForm.FolderConfig");
            btnOK.Text = MyResource.GetString("Common.Button.OK");
            btnCancel.Text = MyResource.GetString("Common.Button.Cancel");
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // The root's key is the device root path, so the path of every child builds from it.
            TreeNode root = tree.Nodes.Add(@"\", @"\");
            AddFolders(root);
            tree.AfterSelect += (s, e) => selectedPath = e.Node.Name;
            // Loading the grandchildren lets child nodes show an expand sign. A child that already
            // has nodes is not reloaded, but an empty folder is queried again on each expansion.
            tree.BeforeExpand += (s, e) =>
            {
                foreach (TreeNode child in e.Node.Nodes)
                    if (child.Nodes.Count == 0)
                        AddFolders(child);
            };
            root.Expand();
        }

        /// <summary>The device path of the folder chosen, ending with a backslash.</summary>
        public string SelectedPath
        {
            // Kept apart from the tree, which forgets its selection once the dialog closes.
            get { return selectedPath; }
            // If no node matches, SelectedNode becomes null and the stored path is left unchanged.
            set { tree.SelectedNode = Find(tree.Nodes, value); }
        }

        private static void AddFolders(TreeNode node)
        {
            foreach (FileItem folder in DirectoryDevice.GetDirectorys(node.Name))
                node.Nodes.Add(folder.FileFullPath.TrimEnd('\\') + @"\", folder.FileName);
        }

        private static TreeNode Find(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                if (string.Equals(node.Name, path, StringComparison.OrdinalIgnoreCase))
                    return node;
                if (node.Nodes.Count == 0)
                    AddFolders(node);
                // The search descends into the first node whose path prefixes the target, loading
                // its children as needed. It returns null if that branch has no match.
                if (path.StartsWith(node.Name, StringComparison.OrdinalIgnoreCase))
                    return Find(node.Nodes, path);
            }
            return null;
        }
    }
}
