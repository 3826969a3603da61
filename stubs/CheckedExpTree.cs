// Stand-in for ExpTreeLib.CheckedExpTree, the third-party folder tree with check boxes on the main
// window. A small working replacement written from frmMain's calls: a TreeView of the real folders
// (root "/", children loaded when a folder is expanded) whose checks fill the lists the scan reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ExpTreeLib
{
    public class CheckedExpTree : UserControl
    {
        public enum StartDir { Desktop, MyComputer }

        public delegate void StartUpDirectoryChangedEventHandler(StartDir newVal);

        public event StartUpDirectoryChangedEventHandler StartUpDirectoryChanged;

        /// <summary>Folders the user checked; their subfolders are scanned with them.</summary>
        public List<string> CheckedDirectories = new List<string>();

        /// <summary>Folders checked from outside (command line, scan list, drop); shown checked.</summary>
        public List<string> InitialCheckedDirectories = new List<string>();

        /// <summary>Folders unchecked below a checked folder; the scan leaves them out.</summary>
        public List<string> ExplicitNotCheckedSubDirectories = new List<string>();

        /// <summary>While set, the subfolders of a checked folder show checked too.</summary>
        public bool CheckSubDirectories = true;

        private TreeView tree = new TreeView();

        public bool ShowRootLines
        {
            get { return tree.ShowRootLines; }
            set { tree.ShowRootLines = value; }
        }

        public CheckedExpTree()
        {
            tree.Dock = DockStyle.Fill;
            tree.CheckBoxes = true;
            tree.HideSelection = false;
            tree.BeforeExpand += tree_BeforeExpand;
            tree.AfterCheck += tree_AfterCheck;
            Controls.Add(tree);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshTree(null);
        }

        /// <summary>
        /// Rebuilds the tree from "/" and opens it down to each initially checked folder.
        /// </summary>
        public void RefreshTree(object startDir)
        {
            tree.Nodes.Clear();
            TreeNode root = NewNode("/", "/");
            tree.Nodes.Add(root);
            root.Expand();
            foreach (string dir in InitialCheckedDirectories)
            {
                TreeNode node = root;
                string[] parts = dir.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < parts.Length - 1 && node != null; i++)
                {
                    node = node.Nodes.ContainsKey(parts[i]) ? node.Nodes[parts[i]] : null;
                    if (node != null) node.Expand();
                }
            }
            if (StartUpDirectoryChanged != null) StartUpDirectoryChanged(StartDir.MyComputer);
        }

        private TreeNode NewNode(string name, string path)
        {
            TreeNode node = new TreeNode(name);
            node.Name = name;
            node.Tag = path;
            node.Checked = IsChecked(path) || (CheckSubDirectories && HasCheckedAncestor(path));
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null) return;
            node.Nodes.Clear();
            try
            {
                string[] dirs = Directory.GetDirectories((string)node.Tag);
                Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                foreach (string dir in dirs)
                {
                    node.Nodes.Add(NewNode(Path.GetFileName(dir), dir));
                }
            }
            catch (Exception) { }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            string path = (string)e.Node.Tag;
            CheckedDirectories.Remove(path);
            InitialCheckedDirectories.Remove(path);
            ExplicitNotCheckedSubDirectories.Remove(path);
            if (e.Node.Checked)
            {
                if (!HasCheckedAncestor(path)) CheckedDirectories.Add(path);
            }
            else if (HasCheckedAncestor(path))
            {
                ExplicitNotCheckedSubDirectories.Add(path);
            }
            if (CheckSubDirectories) CheckChildren(e.Node, e.Node.Checked);
        }

        private void CheckChildren(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Tag == null) continue;
                child.Checked = check;
                CheckChildren(child, check);
            }
        }

        private bool IsChecked(string path)
        {
            return CheckedDirectories.Contains(path) || InitialCheckedDirectories.Contains(path);
        }

        private bool HasCheckedAncestor(string path)
        {
            for (string dir = Path.GetDirectoryName(path); !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                if (ExplicitNotCheckedSubDirectories.Contains(dir)) return false;
                if (IsChecked(dir)) return true;
            }
            return false;
        }
    }
}
