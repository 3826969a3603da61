/*
 * Runs a scan for empty and junk folders and lets the user review and delete them. btnScan_Click
 * builds the folder lists from checkedExpTree1 and starts bwScan, whose DoWork calls ScanDir
 * recursively; ScanDir classifies each folder and hands nodes to AddTreeNode, which Invoke runs on
 * the UI thread. RunWorkerCompleted then attaches leftover subtrees and reports the counts. Every
 * tvDir node and its lvDir item point at each other through Tag, and each lvDirFilter item's Tag
 * points at its lvDir item; the check, protect, exclude and delete handlers follow these links.
 * Exclusion records in lstExcludedTreeNodeParents are kept in the same order as the lvExcluded
 * rows, and restoring finds a record by row index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Ionic.Zip;
namespace EmptyFolderCleaner
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Set in the constructor and again in SetupOnLoad, so the static reference still points at
        /// this form after ChangeLanguage rebuilds its controls.
        /// </summary>
        public static frmMain Instance = null;
        /// <summary>
        /// Reset to false at the start of every delete run in btnDeleteEmpty_Click.
        /// </summary>
        public bool ActionStopped = false;
        /// <summary>
        /// Holds one record per lvExcluded row, in the same order. includeToolStripMenuItem_Click
        /// finds a record by the row's index, so rows and records must be added and removed
        /// together.
        /// </summary>
        List<ExcludedTreeViewParent> lstExcludedTreeNodeParents = new List<ExcludedTreeViewParent>();
        /// <summary>
        /// Each filter run sets one of these two and clears the other. tvDir_AfterCheck mirrors a
        /// check into the lvDirFilter copies only while at least one of them is non-empty.
        /// </summary>
        public string CurrentFilter = "";
        public string CurrentFilterRegex = "";
        bool PressedCancel = false;
        /// <summary>
        /// True from the start of a scan until RunWorkerCompleted. Escape and the Stop button
        /// cancel only while it is set.
        /// </summary>
        bool ScanStarted = false;
        bool CheckSubdirectories = false;
        /// <summary>
        /// EmptyCount and JunkCount are only incremented inside AddTreeNode, which runs on the UI
        /// thread, and are shown in the summary after the scan.
        /// </summary>
        int EmptyCount = 0;
        int JunkCount = 0;
        /// <summary>
        /// Rebuilt on every scan from both the checked and the initial folders, so it can hold the
        /// same path twice. The second visit returns at once because of lstScannedDirs.
        /// </summary>
        public List<string> lstDirsToScan = new List<string>();
        /// <summary>
        /// ScanDir matches these with an exact, case-sensitive string compare, and a match skips
        /// the whole subtree.
        /// </summary>
        public List<string> lstDirsToExclude = new List<string>();
        /// <summary>
        /// Records every path ScanDir has entered, including paths it then skipped, so a path
        /// reached a second time is ignored.
        /// </summary>
        public List<string> lstScannedDirs = new List<string>();

        /// <summary>
        /// -1 means no limit. It is copied from SettingsHelper.MaxDepth when a scan starts; see the
        /// depth check in ScanDir for how it is applied.
        /// </summary>
        int MaxScanDepth = -1;
        int DirsScanned = 0;
        /// <summary>
        /// Collects one line per folder that threw during the scan. If it is still empty at the
        /// end, the scan is reported as successful.
        /// </summary>
        public string err = "";
        /// <summary>
        /// Holds parent nodes that were not yet in tvDir when a child was attached to them.
        /// RunWorkerCompleted adds the ones that still have no parent as root nodes.
        /// </summary>
        List<System.Windows.Forms.TreeNode> lstTreeNode = new List<System.Windows.Forms.TreeNode>();
        public frmProgress frmProgressForm = null;
        public long ProgressCount = 0;
        /// <summary>
        /// A re-entry guard for both filter handlers. Any call that arrives while a filter is being
        /// applied, including one from SelectedIndexChanged, returns at once.
        /// </summary>
        bool InFilterKeyDown = false;
        bool FreeForPersonalUse = false;
        bool FreeForPersonalAndCommercialUse = false;
        private LabelToolTip LabelToolTip1;
        private FolderBrowserDialog folderBrowserDialog1;
        public static List<LockedFileEntry> lst = new List<LockedFileEntry>();
        private BackgroundWorker bwScan;
        private ContextMenuStrip cmList;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tslEsc;
        private ToolStripStatusLabel tslScanning;
        private ToolStripStatusLabel tslNumber;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolStripStatusLabel tslScanningCaption;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private TabPage tabPage3;
        private ListView lvExcluded;
        private ContextMenuStrip cmsExcluded;
        private ToolStripMenuItem includeToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem emptyFolderCleanerUsersManualToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem excludeToolStripMenuItem;
        private ToolStripMenuItem exploreToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem addToProtectedFoldersToolStripMenuItem;
        private ContextMenuStrip cmTreeView;
        private ToolStripMenuItem cmiExcludeTv;
        private ToolStripMenuItem cmiProtectedTv;
        private ToolStripMenuItem cmiExploreTv;
        private ToolStripMenuItem cmiExcludedExplore;
        private Button btnCheckAll;
        private Button btnUncheckAll;
        private Panel panel1;
        private LabelToolTip LabelToolTip2;
        private PictureBox pictureBox3;
        private LabelToolTip LabelToolTip9;
        private PictureBox pictureBox2;
        private LabelToolTip LabelToolTip7;
        private PictureBox pictureBox1;
        private LabelToolTip LabelToolTip3;
        private PictureBox pictureBox4;
        private ToolStripMenuItem feedbackToolStripMenuItem;
        private LabelToolTip LabelToolTip5;
        private LabelToolTip LabelToolTip4;
        public BackgroundWorker bwAppDoEvents;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbScan;
        private ToolStripButton tsbDeleteEmpty;
        private Button btnInvertSelection;
        private Button btnDeleteFilter;
        private Button btnDeleteFilterRegex;
        private ToolStripMenuItem freeDownloadsToolStripMenuItem;
        private ToolStripMenuItem dotsSoftwarePRODUCTCATALOGToolStripMenuItem;
        private ToolStripMenuItem visit4dotsWebsite;
        private ToolStripMenuItem followUsOnTwitterToolStripMenuItem;
        private ToolStripMenuItem setUpdateProxyToolStripMenuItem;
        private ToolStripMenuItem downloadLatestVersionToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem languages1ToolStripMenuItem;
        private ToolStripMenuItem languages2ToolStripMenuItem;
        private ToolStripMenuItem languages3ToolStripMenuItem;
        private ComboBox txtFilter;
        private ComboBox txtFilterRegex;
        public TreeView tvDir;
        public ListView lvDir;
        public ListView lvDirFilter;
        private Button btnCheckEmpty;
        private Button btnCheckJunk;
        private ToolStripMenuItem openScanListTextFileToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem saveScanListToTextFileToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem2;
        private ToolStripMenuItem showOperationCompletedMessageToolStripMenuItem;
        public ToolStripButton tsbStop;
        private ToolStripMenuItem checkForNewVersionEachWeekToolStripMenuItem;
        private ToolStripMenuItem enterDirectoryListToolStripMenuItem;
        private ExpTreeLib.CheckedExpTree checkedExpTree1;
        private ToolStripMenuItem scanToolStripMenuItem;
        private ToolStripMenuItem deleteEmptyFoldersToolStripMenuItem;
        public ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem saveEmptyFoldersToTextFileToolStripMenuItem;
        private ToolStripMenuItem saveJunkForlderToTextFileToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem3;
        private com.softpcapps.download_software.DownloadSoftwareToolStripMenuItem downloadSoftwareToolStripMenuItem;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Timer timer3;
        private ToolStripMenuItem buyToolStripMenuItem;
        private ToolStripMenuItem buyApplicationToolStripMenuItem;
        private ToolStripMenuItem enterLicenseKeyToolStripMenuItem;
        private ToolStripMenuItem youtubeChannelToolStripMenuItem;

        /// <summary>
        /// InitializeComponent has to run first because it creates checkedExpTree1. The folders in
        /// Module.InitialDirectories are then copied into the tree's initial checked list, so
        /// btnScan_Click includes them.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            Instance = this;

            foreach (string dir in Module.InitialDirectories)
            {
                checkedExpTree1.InitialCheckedDirectories.Add(dir);
            }
        }

        /// <summary>
        /// SetupOnLoad runs before anything else. The weekly version check runs only for a
        /// non-portable install that has the setting on. If initial folders were supplied, a scan
        /// starts at once, exactly as if Scan had been clicked.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            SetupOnLoad();

            if (Module.Portable == false)
            {
                if (EmptyFolderCleaner.Properties.Settings.Default.CheckWeek == true)
                {
                    UpdateHelper.InitializeCheckVersionWeek();
                }
            }

            if (Module.InitialDirectories.Count > 0)
            {
                this.btnScan_Click(null, null);
            }

        }        
        /// <summary>
        /// Stores the window as "X,Y,Width,Height,maximized,minimized". For example, a normal
        /// window at (100,50) sized 800x600 is saved as "100,50,800,600,False,False". When the
        /// window is maximized or minimized, RestoreBounds is saved instead, so the normal size is
        /// kept.
        /// </summary>
        private void SavePostionAndSize()
        {
            string s = "";

            if (this.WindowState == FormWindowState.Maximized)
            {
                s += this.RestoreBounds.Location.X.ToString() + "," + this.RestoreBounds.Location.Y.ToString() + ",";
                s += this.RestoreBounds.Size.Width.ToString() + "," + this.RestoreBounds.Height.ToString() + ",";
                s += true.ToString() + "," + false.ToString();
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                s += this.Location.X.ToString() + "," + this.Location.Y.ToString() + "," + this.Size.Width.ToString() + "," + this.Size.Height.ToString() + "," + false.ToString() + "," + false.ToString();
            }
            else
            {
                s += this.RestoreBounds.Location.X.ToString() + "," + this.RestoreBounds.Location.Y.ToString() + "," + this.RestoreBounds.Size.Width.ToString() + "," + this.RestoreBounds.Size.Height.ToString() + "," + false.ToString() + "," + true.ToString();
            }

            SettingsHelper.PositionSize = s;
        }
        private void RestorePositionAndSize()
        {
            // An empty setting leaves the designer's position and size in place.
            if (SettingsHelper.PositionSize == string.Empty)
                return;

            // The fields are read back in the order SavePostionAndSize wrote them. bool.Parse
            // accepts the "True" and "False" text that bool.ToString produced. A negative
            // coordinate such as "-8" parses normally.
            string[] s = SettingsHelper.PositionSize.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            bool maximized = bool.Parse(s[4]);
            bool minimized = bool.Parse(s[5]);
            int X = int.Parse(s[0]);
            int Y = int.Parse(s[1]);
            int Width = int.Parse(s[2]);
            int Height = int.Parse(s[3]);
            if (maximized)
            {
                this.WindowState = FormWindowState.Maximized;
                this.Location = new Point(X, Y);
                this.Size = new Size(Width, Height);

            }
            else if (minimized)
            {
                this.WindowState = FormWindowState.Minimized;
                this.Location = new Point(X, Y);
                this.Size = new Size(Width, Height);
            }
            else
            {
                this.Location = new Point(X, Y);
                this.Size = new Size(Width, Height);               
            }
        }

        /// <summary>
        /// Attached in SetupOnLoad. The tooltip shows the hovered node's full path, and it is set
        /// only when the path differs from the current one, so moving within the same node does not
        /// reset it.
        /// </summary>
        private void tvDir_MouseMove(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo test = tvDir.HitTest(e.X, e.Y);

            if (test.Node != null)
            {
                if (toolTip1.GetToolTip(tvDir) != test.Node.ToolTipText)
                {
                    toolTip1.SetToolTip(tvDir, test.Node.ToolTipText);
                }
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees Escape even when a child control has
        /// focus. CancelAsync only raises CancellationPending, and ScanDir checks that flag at
        /// several points and returns false.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (ScanStarted)
                {
                    PressedCancel = true;
                    tslEsc.Text = TranslateHelper.Translate("Cancelled");
                    bwScan.CancelAsync();
                }
            }
        }
        /// <summary>
        /// Resets all per-scan state before anything else, so nothing from an earlier scan leaks
        /// into the lists, the counters or the exclusion records.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            lstDirsToScan = new List<string>();
            lstDirsToExclude = new List<string>();
            lstTreeNode = new List<System.Windows.Forms.TreeNode>();
            lstExcludedTreeNodeParents = new List<ExcludedTreeViewParent>();
            lstScannedDirs = new List<string>();
            EmptyCount = 0;
            JunkCount = 0;
            // Called here, on the UI thread, before the worker starts calling RegexHelper from
            // ScanDir.
            RegexHelper.InitializeRegex();
            err = "";
            CheckSubdirectories = checkedExpTree1.CheckSubDirectories;

            // Copies the menu state into the setting, which RunWorkerCompleted reads to decide
            // whether to show the completion message.
            EmptyFolderCleaner.Properties.Settings.Default.ShowOperationCompletedMsg = showOperationCompletedMessageToolStripMenuItem.Checked;
            
            for (int i = 0; i < checkedExpTree1.CheckedDirectories.Count; i++)
            {
                lstDirsToScan.Add(checkedExpTree1.CheckedDirectories[i]);
            }

            for (int i = 0; i < checkedExpTree1.InitialCheckedDirectories.Count; i++)
            {
                lstDirsToScan.Add(checkedExpTree1.InitialCheckedDirectories[i]);
            }

            for (int i = 0; i < checkedExpTree1.ExplicitNotCheckedSubDirectories.Count; i++)
            {
                lstDirsToExclude.Add(checkedExpTree1.ExplicitNotCheckedSubDirectories[i]);
            }

            // An empty scan list stops here, before any view is cleared or any button is disabled.
            if (lstDirsToScan.Count == 0)
            {
                Module.ShowMessage("Please specify at least one Directory to Scan !");
                return;
            }
            MaxScanDepth = SettingsHelper.MaxDepth;
            tsbDeleteEmpty.Enabled = false;
            deleteEmptyFoldersToolStripMenuItem.Enabled = false;
            DirsScanned = 0;

            tslEsc.Text = TranslateHelper.Translate("Press Escape to Cancel");
            tslNumber.Text = TranslateHelper.Translate("0 Dirs Scanned");
            tslScanningCaption.Text = TranslateHelper.Translate("Scanning Folder : ");
            ScanStarted = true;
            // The old nodes and list items are dropped. The filter list is hidden and both filters
            // are cleared because lvDirFilter holds clones of lvDir items that no longer exist.
            tvDir.Nodes.Clear();
            lvDir.Items.Clear();
            lvDirFilter.Items.Clear();
            lvExcluded.Items.Clear();
            lvDirFilter.Visible = false;
            lvDir.Visible = true;
            CurrentFilter = "";
            CurrentFilterRegex = "";
            tsbStop.Enabled = true;
            stopToolStripMenuItem.Enabled = true;
            Cursor = Cursors.WaitCursor;
            // Scan is disabled until RunWorkerCompleted, because RunWorkerAsync throws if the
            // worker is already busy.
            tsbScan.Enabled = false;
            scanToolStripMenuItem.Enabled = false;
            bwScan.RunWorkerAsync();


        }

        /// <summary>
        /// Runs on the worker thread. Each root folder starts at depth 0 with no parent node, so
        /// its node shows the full path. The results of the top-level ScanDir calls are not used.
        /// </summary>
        private void bwScan_DoWork(object sender, DoWorkEventArgs e)
        {            
            for (int i = 0; i < lstDirsToScan.Count; i++)
            {
                ScanDir(lstDirsToScan[i], 0, null);
            }            
        }

        /// <summary>
        /// Returns false without touching the file system unless the IgnoreHidden setting is on.
        /// </summary>
        private bool IsHiddenDirectory(string dir)
        {
            if (SettingsHelper.IgnoreHidden == false)
                return false;

            DirectoryInfo di = new DirectoryInfo(dir);
            if ((di.Attributes & FileAttributes.Hidden) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true when the folder should count for its parent: it is junk, it is empty, or,
        /// with EmptySubs off, a subfolder qualified. The node's ImageKey records the class
        /// ("trash", "empty", "emptysubs" or "folder"). Every other handler and the delete step
        /// read that key.
        /// </summary>
        private bool ScanDir(string dir, int current_depth, TreeNode tnparent)
        {
            try
            {
                if (bwScan.CancellationPending) //if user click cancel
                {
                    return false;
                }

                // A list lookup, so its cost grows with the number of folders scanned. The path is
                // recorded before the exclusion checks, so a skipped folder is also never scanned
                // again.
                if (lstScannedDirs.Contains(dir))
                    return false;

                lstScannedDirs.Add(dir);


                if (lstDirsToExclude.Contains(dir))
                {
                    return false;
                }

                if (RegexHelper.IsIgnoreDirectory(dir))
                {
                    return false;
                }

                if (IsHiddenDirectory(dir))
                {
                    return false;
                }

                // A folder whose own name matches the protected-file patterns is skipped together
                // with its whole subtree.
                string name = Path.GetFileName(dir);
                if (FilenameIsInNotDeleteList(name))
                {
                    return false;
                }

                // Progress value 1 is used only as a tag. bwScan_ProgressChanged reads the path
                // from UserState and counts one folder.
                bwScan.ReportProgress(1, dir);

                // A root node shows the full path and a child node shows only the folder name.
                // ToolTipText always holds the full path, and the protect, explore and
                // FindTreeNode code use that as the key.
                if (tnparent == null)
                {
                    name = dir;
                }

                System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(name);
                tn.ToolTipText = dir;
                tn.ImageKey = "folder";
                tn.SelectedImageKey = "folder";


                // ShowEmpty starts true, so the folder counts as empty until one of its files or
                // subfolders rules that out.
                bool ShowEmpty = true;
                bool ShowJunk = false;
                bool ShowEmptyButSubs = false;
                bool AddToNodes = false;
                string nodeType = "";

                tn.Text = name;

                // A protected path is matched in full, ignoring case. Such a folder is never
                // classed empty or junk itself, but its subfolders are still scanned and can still
                // be listed.
                if (FolderIsInProtectedList(dir) == true)
                {
                    ShowEmpty = false;
                    nodeType = "protected";

                }
                else
                {
                    // If the folder name matches the junk patterns, the folder is junk without its
                    // contents being read, and its subfolders are not scanned. The node is
                    // attached first, so AddTreeNode finds a child with the same text, which is
                    // the node itself, and does not add it twice.
                    if (FilenameIsInDeleteList(name))
                    {
                        nodeType = "trash";
                        tn.ImageKey = nodeType;

                        if (tnparent != null)
                        {
                            tnparent.Nodes.Add(tn);
                        }

                        AddTreeNode(ref tnparent, ref tn, nodeType);                        

                        return true;
                    }

                    if (ShowEmpty || ShowJunk)
                    {
                        string[] files = Directory.GetFiles(dir);

                        // Any file rules out empty and makes the folder junk for now. Junk stays
                        // only if every file passes the checks below, and the first file that
                        // fails ends the loop.
                        if (files.Length != 0)
                        {
                            ShowJunk = true;
                            ShowEmpty = false;
                        }

                        for (int i = 0; i < files.Length; i++)
                        {
                            if (bwScan.CancellationPending) //if user click cancel
                            {
                                return false;
                            }

                            FileInfo fi = new FileInfo(files[i]);

                            // A single file with the System attribute makes the folder a plain
                            // folder, whatever its other files are.
                            if ((fi.Attributes & FileAttributes.System) != 0)
                            {
                                ShowEmpty = false;
                                ShowJunk = false;
                                nodeType = "folder";
                                break;
                            }

                            // With Junk0 on, zero-length files count as junk unless their name
                            // matches the protected-file patterns. Other files count as junk only
                            // if their name matches the junk patterns. For example, with Junk0 on, a
                            // folder holding one 0-byte "a.txt" and one 10-byte file matching the
                            // junk pattern is still classed as junk.
                            if (fi.Length == 0 && SettingsHelper.Junk0)
                            {
                                if (FilenameIsInNotDeleteList(fi.Name))
                                {
                                    ShowEmpty = false;
                                    ShowJunk = false;
                                    nodeType = "folder";
                                    break;
                                }
                            }
                            else
                            {
                                if (FilenameIsInDeleteList(fi.Name) == false)
                                {
                                    nodeType = "folder";
                                    ShowEmpty = false;
                                    ShowJunk = false;
                                    break;
                                }
                            }

                        }


                    }
                }



                // sdepth is the depth of the children. With MaxScanDepth 2, the root is 0 and its
                // grandchildren are 2. A depth-2 folder that has subfolders gets sdepth 3, which
                // is over the limit, so it returns false without adding a node. A depth-2 folder
                // with no subfolders is still classified.
                int sdepth = current_depth + 1;
                string[] subdirs = Directory.GetDirectories(dir);
                if (MaxScanDepth != -1)
                {
                    if (sdepth > MaxScanDepth && subdirs.Length != 0)
                    {
                        ShowEmpty = false;

                        return false;
                    }
                }


                for (int i = 0; i < subdirs.Length; i++)
                {
                    if (bwScan.CancellationPending) //if user click cancel
                    {
                        return false;
                    }

                    // Subfolders with the System attribute are skipped and have no effect on this
                    // folder's flags.
                    DirectoryInfo d = new DirectoryInfo(subdirs[i]);
                    if ((d.Attributes & FileAttributes.System) != 0)
                    {
                        continue;
                    }


                    // The child is scanned with this node as its parent while this node is not yet
                    // in any tree, so children attach to a detached node.
                    bool addToNodes = ScanDir(subdirs[i], sdepth, tn);
                    // With EmptySubs on, one subfolder that does not qualify clears both flags.
                    // For example, folder A holds no files and has subfolders B (empty) and C
                    // (holding a normal file): C clears ShowEmpty and B sets ShowEmptyButSubs, so
                    // A becomes "emptysubs". With EmptySubs off, a subfolder's result never clears
                    // this folder's own flags.
                    if (addToNodes)
                    {
                        ShowEmptyButSubs = true;
                        if (SettingsHelper.EmptySubs == false)
                        {
                            AddToNodes = true;
                        }
                    }
                    else
                    {
                        if (SettingsHelper.EmptySubs)
                        {
                            ShowEmpty = false;
                            ShowJunk = false;
                        }
                    }
                }

                // The node is attached unconditionally here. The pruning step below removes it
                // again if neither it nor a direct child was classified.
                if (tnparent != null)
                {
                    tnparent.Nodes.Add(tn);


                }

                // Junk takes precedence over empty, and empty over "emptysubs". A folder that fits
                // none of these keeps whatever key it already had.
                if (ShowJunk)
                {
                    nodeType = "trash";
                    AddTreeNode(ref tnparent, ref tn, nodeType);
                }
                else
                    if (ShowEmpty)
                    {
                        nodeType = "empty";
                        AddTreeNode(ref tnparent, ref tn, nodeType);
                    }
                    else
                    {
                        if (ShowEmptyButSubs)
                        {
                            nodeType = "emptysubs";
                            AddTreeNode(ref tnparent, ref tn, nodeType);
                        }
                    }

                // A node is kept if it or any direct child is classified. Root nodes are never
                // removed here, because they have no parent collection to be removed from.
                bool hasChildren = false;
                for (int i = 0; i < tn.Nodes.Count; i++)
                {
                    if (tn.Nodes[i].ImageKey == "empty" || tn.Nodes[i].ImageKey == "trash" || tn.Nodes[i].ImageKey == "emptysubs")
                    {
                        hasChildren = true;
                        break;
                    }
                }
                if (hasChildren == false)
                {
                    if (tn.ImageKey != "empty" && tn.ImageKey != "trash" && tn.ImageKey != "emptysubs")
                    {
                        if (tnparent != null)
                        {
                            tnparent.Nodes.Remove(tn);
                        }
                    }
                }

                // A scan cancelled during this folder returns false, so the parent does not count
                // a partial result.
                if (bwScan.CancellationPending) //if user click cancel
                {
                    return false;
                }

                return ShowEmpty || AddToNodes || ShowJunk;

            }
            catch (Exception e)
            {
                err += TranslateHelper.Translate("Error while Scanning Folder : ") + dir + " - " + e.Message + "\r\n";
                return false;
            }
        }

        bool FilenameIsInDeleteList(string filename)
        {
            return RegexHelper.IsJunkFile(filename);
        }

        bool FilenameIsInNotDeleteList(string filename)
        {
            return RegexHelper.IsProtectedFile(filename);
        }

        /// <summary>
        /// Each entry is compared in full, ignoring case, so "c:\temp" matches "C:\Temp". A
        /// trailing backslash makes two paths differ.
        /// </summary>
        bool FolderIsInProtectedList(string dir)
        {
            dir = dir.ToLower();
            for (int i = 0; i < SettingsHelper.ProtectedDirectories.Count; i++)
            {
                if (SettingsHelper.ProtectedDirectories[i].ToLower() == dir )
                {
                    return true;
                }
            }
            return false;
        }

        delegate void delUpdateStatus(string status);
        /// <summary>
        /// When called from another thread, Invoke runs this method again on the UI thread and
        /// waits until it finishes.
        /// </summary>
        public void UpdateStatus(string status)
        {
            if (statusStrip1.InvokeRequired)
            {
                delUpdateStatus del = new delUpdateStatus(UpdateStatus);
                this.Invoke(del, new object[] { status });
            }
            else
            {
                tslScanning.Text = status;
            }
        }
        delegate void delAddTreeNode(ref TreeNode tnparent, ref TreeNode tn, string ImageKey);
        /// <summary>
        /// Called from the worker thread. Invoke makes the worker wait while the UI thread updates
        /// the views and counters, so those are only changed on the UI thread.
        /// </summary>
        private void AddTreeNode(ref TreeNode tnparent, ref TreeNode tn, string ImageKey)
        {
            if (this.InvokeRequired)
            {
                delAddTreeNode del = new delAddTreeNode(AddTreeNode);
                this.Invoke(del, new object[] { tnparent, tn, ImageKey });
            }
            else
            {
                tn.ImageKey = ImageKey;
                tn.SelectedImageKey = ImageKey;
                // Only empty and junk folders get an lvDir item, and "emptysubs" folders appear
                // only in the tree. The two Tag assignments set up the link between the item and
                // the node that every check and exclude handler follows.
                if (ImageKey == "empty" || ImageKey == "trash")
                {
                    ListViewItem lvi = lvDir.Items.Add(tn.ToolTipText, ImageKey);
                    lvi.Tag = tn;
                    tn.Tag = lvi;
                }

                if (ImageKey == "empty")
                {
                    EmptyCount++;
                }
                else
                    if (ImageKey == "trash")
                    {
                        JunkCount++;
                    }

                // The duplicate check compares Text, which is the full path for root nodes. The
                // loop does not stop at the first match, but a single match is enough to skip the
                // add.
                if (tnparent == null)
                {
                    bool add = true;
                    for (int i = 0; i < tvDir.Nodes.Count; i++)
                    {
                        if (tvDir.Nodes[i].Text == tn.Text)
                        {
                            add = false;
                        }
                    }
                    if (add)
                    {
                        tvDir.Nodes.Add(tn);
                    }
                }
                else
                {
                    // ScanDir usually attaches the node before calling here, so this loop finds
                    // the node itself and the node is not added a second time.
                    bool add = true;
                    for (int i = 0; i < tnparent.Nodes.Count; i++)
                    {
                        if (tnparent.Nodes[i].Text == tn.Text)
                        {
                            add = false;
                        }
                    }
                    if (add)
                    {
                        tnparent.Nodes.Add(tn);
                    }
                    // The parent is not in any tree yet, so it is remembered. RunWorkerCompleted
                    // adds it as a root if it still has no parent by then.
                    if (tnparent.TreeView == null)
                    {
                        lstTreeNode.Add(tnparent);
                    }
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread. Only value 1 is handled, and it counts one folder and shows its
        /// path.
        /// </summary>
        private void bwScan_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {

            }
            else
                if (e.ProgressPercentage == 1)
                {
                    tslScanning.Text = e.UserState.ToString();
                    DirsScanned++;
                    tslNumber.Text = DirsScanned.ToString() + " " + TranslateHelper.Translate("Folders Scanned");
                }
        }

        /// <summary>
        /// Also runs after a cancelled scan. The "Cancelled" text in tslEsc is kept, and any other
        /// text there is cleared.
        /// </summary>
        private void bwScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tsbDeleteEmpty.Enabled = true;
            deleteEmptyFoldersToolStripMenuItem.Enabled = true;
            tslScanningCaption.Text = "";
            tslScanning.Text = TranslateHelper.Translate("Folders Scanned") + " : " + DirsScanned.ToString() + " - " + TranslateHelper.Translate("Empty Found") + " : " + EmptyCount.ToString() + " - " + TranslateHelper.Translate("Junk Found") + " : " + JunkCount.ToString();
            tsbStop.Enabled = false;
            stopToolStripMenuItem.Enabled = false;
            tsbScan.Enabled = true;
            scanToolStripMenuItem.Enabled = true;
            if (tslEsc.Text != TranslateHelper.Translate("Cancelled"))
            {
                tslEsc.Text = "";
            }
            // Example: root R holds files, and its child C has an empty grandchild while C itself
            // returns false because EmptySubs is on. R is neither classified nor passed to
            // AddTreeNode, but C's AddTreeNode call stored R in lstTreeNode, so R is added here as
            // a root.
            for (int i = 0; i < lstTreeNode.Count; i++)
            {
                TreeNode tn = lstTreeNode[i];
                if (tn.TreeView == null && tn.Parent == null)
                {
                    tvDir.Nodes.Add(tn);
                }
            }
            ScanStarted = false;
            this.Cursor = null;
            tabControl1.SelectedIndex = 1;
            // With tab 1 just selected and no filter showing, this checks every lvDir item and its
            // node, so every folder found starts out checked.
            btnCheckAll_Click(null, null);
            if (err == string.Empty)
            {
                if (EmptyFolderCleaner.Properties.Settings.Default.ShowOperationCompletedMsg)
                {
                    Module.ShowMessage(TranslateHelper.Translate("Operation completed successfully !") + "\n\n" + tslScanning.Text);
                }
            }
            else
            {
                frmMessage f = new frmMessage();
                f.lblMsg.Text = TranslateHelper.Translate("Operation completed with Errors !") + "\n\n" + tslScanning.Text;
                f.txtMsg.Text = err;
                f.ShowDialog();
            }

        }

        /// <summary>
        /// Restores the selected excluded entries. The list item and the tree node are brought back
        /// as clones of what was saved when they were excluded, linked to each other again.
        /// </summary>
        private void includeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each pass handles SelectedItems[0] and removes that row at the end, so the loop
            // moves on to the next selected row until none are left.
            while (lvExcluded.SelectedItems.Count > 0)
            {
                ListViewItem temp = lvExcluded.SelectedItems[0];
                ListViewItem temp2 = (ListViewItem)temp.Clone();

                // This only works while the records stay in the same order as the lvExcluded rows.
                ExcludedTreeViewParent etvp = lstExcludedTreeNodeParents[lvExcluded.SelectedItems[0].Index];

                ListViewItem restored = null;
                // lvSource is null for nodes that had no list item, such as "emptysubs" nodes
                // excluded from the tree.
                if (etvp.lvSource != null)
                {
                    restored = lvDir.Items.Add((ListViewItem)etvp.lvSource.Clone());
                    restored.ImageKey = etvp.tnExcluded.ImageKey;
                }
                // Each clone of the node below carries this link to the restored item.
                etvp.tnExcluded.Tag = restored;

                try
                {
                    TreeNode clone = (TreeNode)etvp.tnExcluded.Clone();
                    if (restored != null) restored.Tag = clone;

                    // If the saved parent is still in tvDir, the clone goes back under it.
                    // Otherwise the parent is looked up by path, starting from the first root.
                    if (etvp.tnParent != null && etvp.tnParent.TreeView == tvDir)
                    {
                        etvp.tnParent.Nodes.Add(clone);
                    }
                    else
                    {
                        // If tnParent is null or tvDir has no nodes, this throws, and the outer
                        // catch adds the clone as a root. If the path is not found, tnFound is
                        // null and the inner catch does the same.
                        TreeNode tnFound = FindTreeNode(tvDir.Nodes[0], etvp.tnParent.ToolTipText);
                        try
                        {
                            tnFound.Nodes.Add(clone);
                        }
                        catch
                        {
                            tvDir.Nodes.Add(clone);
                        }

                    }
                }
                catch
                {
                    TreeNode clone = (TreeNode)etvp.tnExcluded.Clone();
                    if (restored != null) restored.Tag = clone;
                    tvDir.Nodes.Add(clone);
                }

                lvExcluded.Items.Remove(temp);
                lstExcludedTreeNodeParents.Remove(etvp);
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOptions f = new frmOptions();
            f.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Acts on whichever list is showing. Each lvExcluded row is a clone, and the record keeps
        /// the node, its parent and a clone of the list item so that include can rebuild them.
        /// </summary>
        private void excludeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvDir.Visible)
            {
                while (lvDir.SelectedItems.Count > 0)
                {
                    ListViewItem temp = lvDir.SelectedItems[0];
                    ListViewItem temp2 = (ListViewItem)temp.Clone();
                    lvExcluded.Items.Add(temp2);

                    TreeNode tn = (TreeNode)temp.Tag;
                    ExcludedTreeViewParent etvp = new ExcludedTreeViewParent();
                    etvp.lvExcluded = temp2;
                    etvp.tnExcluded = tn;
                    // The parent is read before tn.Remove() below, because removing a node clears
                    // its Parent.
                    etvp.tnParent = tn.Parent;
                    etvp.lvSource = (ListViewItem)temp.Clone();

                    lstExcludedTreeNodeParents.Add(etvp);

                    lvDir.Items.Remove(temp);
                    tn.Remove();
                }
            }
            else
            {
                while (lvDirFilter.SelectedItems.Count > 0)
                {
                    ListViewItem temp = lvDirFilter.SelectedItems[0];
                    ListViewItem temp2 = (ListViewItem)temp.Clone();
                    lvExcluded.Items.Add(temp2);
                    lvDirFilter.Items.Remove(temp);

                    // A filtered item's Tag is the underlying lvDir item, so that item and its
                    // node are removed as well as the filtered copy.
                    ListViewItem realItem = (ListViewItem)temp.Tag;
                    lvDir.Items.Remove(realItem);

                    TreeNode tn = (TreeNode)realItem.Tag;
                    ExcludedTreeViewParent etvp = new ExcludedTreeViewParent();
                    etvp.lvExcluded = temp2;
                    etvp.tnExcluded = tn;
                    etvp.tnParent = tn.Parent;
                    etvp.lvSource = (ListViewItem)realItem.Clone();

                    lstExcludedTreeNodeParents.Add(etvp);


                    tn.Remove();
                }
            }

        }

        /// <summary>
        /// Each selected path is passed to Process.Start, which opens the folder with the shell's
        /// default handler.
        /// </summary>
        private void exploreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvDir.Visible)
            {
                if (lvDir.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lvDir.SelectedItems.Count; i++)
                    {
                        ListViewItem temp = lvDir.SelectedItems[i];
                        Process.Start(temp.Text);
                    }
                }
            }
            else
            {
                if (lvDirFilter.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lvDirFilter.SelectedItems.Count; i++)
                    {
                        ListViewItem temp = lvDirFilter.SelectedItems[i];
                        Process.Start(temp.Text);
                    }
                }
            }

        }

        /// <summary>
        /// Nothing is collected unless the user confirms. No and Cancel both return before any list
        /// is built.
        /// </summary>
        private void btnDeleteEmpty_Click(object sender, EventArgs e)
        {
            ActionStopped = false;

            frmMessageYesNoCancelCheckbox f = new frmMessageYesNoCancelCheckbox(TranslateHelper.Translate("Warning : Irreversible damages can occur when deleting important system or other folders ! Make sure you select only specific harmless folders ! Are you sure that you what to continue ?"),"",
                TranslateHelper.Translate("Warning ! Do not delete important Folders !"));
            DialogResult d = f.ShowDialog();
            if (d == System.Windows.Forms.DialogResult.No || d == System.Windows.Forms.DialogResult.Cancel)
                return;

            Module.ListDirectories = new List<string>();
            List<ListViewItem> lstSelectedItemsLV = new List<ListViewItem>();
            List<TreeNode> lstSelectedItemsTree = new List<TreeNode>();
            // Only checked items whose key is still "empty" or "trash" are collected, so an item
            // marked protected is skipped even if it is checked. The three lists stay in the same
            // order: path, list item, node.
            for (int i = 0; i < lvDir.Items.Count; i++)
            {
                if (lvDir.Items[i].Checked)
                {
                    if (lvDir.Items[i].ImageKey == "empty" || lvDir.Items[i].ImageKey == "trash")
                    {
                        Module.ListDirectories.Add(lvDir.Items[i].Text);
                        lstSelectedItemsLV.Add(lvDir.Items[i]);
                        TreeNode t = (TreeNode)lvDir.Items[i].Tag;
                        lstSelectedItemsTree.Add(t);
                    }
                }
            }

            tsbStop.Enabled = true;
            stopToolStripMenuItem.Enabled = true;

            try
            {
                DeleteHelper.Delete(Module.ListDirectories, lstSelectedItemsLV, lstSelectedItemsTree);
            }
            catch (Exception x)
            {
                Module.ShowError("Error !", x);
            }

        }

        /// <summary>
        /// The mirror runs only while the linked item is still in lvDir. Items that have been
        /// excluded are no longer in any ListView, so they are skipped. While a filter is active,
        /// the matching lvDirFilter copy is found by comparing its Tag.
        /// </summary>
        private void tvDir_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                ListViewItem lvi = (ListViewItem)e.Node.Tag;

                if (lvi != null)
                {
                    if (lvi.ListView == lvDir)
                    {
                        lvi.Checked = e.Node.Checked;

                        if (this.CurrentFilter != string.Empty || this.CurrentFilterRegex != string.Empty)
                        {
                            for (int i = 0; i < this.lvDirFilter.Items.Count; i++)
                            {
                                if (((ListViewItem)this.lvDirFilter.Items[i].Tag) == lvi)
                                {
                                    this.lvDirFilter.Items[i].Checked = e.Node.Checked;
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// The reverse of tvDir_AfterCheck. It applies only while the node is still in tvDir.
        /// </summary>
        private void lvDir_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                TreeNode tn = (TreeNode)e.Item.Tag;

                if (tn != null)
                {
                    if (tn.TreeView == tvDir)
                    {
                        tn.Checked = e.Item.Checked;
                    }
                }
            }

        }
        /// <summary>
        /// Changing the ImageKey of the item and the node takes the folder out of
        /// btnDeleteEmpty_Click's empty/trash test. Check marks are left as they are. The duplicate
        /// test here is case-sensitive, while FolderIsInProtectedList ignores case.
        /// </summary>
        private void addToProtectedFoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvDir.Visible)
            {
                for (int i = 0; i < lvDir.SelectedItems.Count; i++)
                {

                    ListViewItem lvi = lvDir.SelectedItems[i];
                    lvi.ImageKey = "protected";
                    TreeNode tn = (TreeNode)lvi.Tag;
                    tn.ImageKey = "protected";
                    if (SettingsHelper.ProtectedDirectories.Contains(lvDir.SelectedItems[i].Text) == false)
                        SettingsHelper.ProtectedDirectories.Add(lvDir.SelectedItems[i].Text);
                }
            }
            else
            {
                for (int i = 0; i < lvDirFilter.SelectedItems.Count; i++)
                {

                    ListViewItem lvi2 = lvDirFilter.SelectedItems[i];
                    lvi2.ImageKey = "protected";
                    ListViewItem lvi = (ListViewItem)lvi2.Tag;
                    lvi.ImageKey = "protected";
                    TreeNode tn = (TreeNode)lvi.Tag;
                    tn.ImageKey = "protected";
                    if (SettingsHelper.ProtectedDirectories.Contains(lvDirFilter.SelectedItems[i].Text) == false)
                        SettingsHelper.ProtectedDirectories.Add(lvDirFilter.SelectedItems[i].Text);
                }
            }
        }

        /// <summary>
        /// tvDir_MouseDown selects the node under a right-click, so the excluded node is the one
        /// that was clicked.
        /// </summary>
        private void cmiExcludeTv_Click(object sender, EventArgs e)
        {
            if (tvDir.SelectedNode == null)
                return;
            ExcludeTvNode(tvDir.SelectedNode);


        }
        /// <summary>
        /// Works depth-first with children before the parent. Each call removes the child it was
        /// given, so Nodes[0] moves on to the next child. Every node gets its own lvExcluded row
        /// and record, including nodes without a list item.
        /// </summary>
        private void ExcludeTvNode(TreeNode tno)
        {
            while (tno.Nodes.Count > 0)
            {
                ExcludeTvNode(tno.Nodes[0]);
            }

            ListViewItem temp = (ListViewItem)tno.Tag;
            ListViewItem temp2 = new ListViewItem(tno.ToolTipText);
            temp2.ImageKey = tno.ImageKey;
            lvExcluded.Items.Add(temp2);

            ExcludedTreeViewParent etvp = new ExcludedTreeViewParent();
            etvp.lvExcluded = temp2;
            etvp.tnExcluded = tno;
            // For nested nodes this parent is itself removed later in the same exclusion, so
            // include falls back to finding it by path.
            etvp.tnParent = tno.Parent;

            if (temp != null)
            {
                temp2.Tag = temp.Clone();
                etvp.lvSource = (ListViewItem)temp.Clone();
                lvDir.Items.Remove(temp);
            }

            lstExcludedTreeNodeParents.Add(etvp);

            tno.Remove();
        }

        /// <summary>
        /// Compares ToolTipText, the full path. A root that has a following sibling hands the
        /// search to that sibling, and any other node searches its children. For roots R1 and R2, a
        /// call on R1 checks R1, then R2, then R2's descendants.
        /// </summary>
        private TreeNode FindTreeNode(TreeNode tno, string dir)
        {
            if (tno.ToolTipText == dir)
            {
                return tno;
            }
            else
            {
                if (tno.Parent == null && tno.NextNode != null)
                {
                    TreeNode child_check = FindTreeNode(tno.NextNode, dir);
                    if (child_check != null)
                    {
                        return child_check;
                    }
                }
                else
                {
                    for (int i = 0; i < tno.Nodes.Count; i++)
                    {
                        TreeNode child_check = FindTreeNode(tno.Nodes[i], dir);
                        if (child_check != null)
                        {
                            return child_check;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The tree node, its linked lvDir item and the saved list change here, so the folder is
        /// no longer collected for deletion.
        /// </summary>
        private void cmiProtectedTv_Click(object sender, EventArgs e)
        {
            if (tvDir.SelectedNode == null)
                return;
            tvDir.SelectedNode.ImageKey = "protected";
            if (tvDir.SelectedNode.Tag is ListViewItem)
                ((ListViewItem)tvDir.SelectedNode.Tag).ImageKey = "protected";
            // ToolTipText is the full path even for child nodes, whose Text is only the folder
            // name.
            if (SettingsHelper.ProtectedDirectories.Contains(tvDir.SelectedNode.ToolTipText) == false)
                SettingsHelper.ProtectedDirectories.Add(tvDir.SelectedNode.ToolTipText);
        }

        private void cmiExploreTv_Click(object sender, EventArgs e)
        {
            if (tvDir.SelectedNode == null)
                return;
            Process.Start(tvDir.SelectedNode.ToolTipText);


        }

        private void cmiExcludedExplore_Click(object sender, EventArgs e)
        {
            if (lvExcluded.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lvExcluded.SelectedItems.Count; i++)
                {
                    ListViewItem temp = lvExcluded.SelectedItems[i];
                    Process.Start(temp.Text);
                }
            }

        }

        /// <summary>
        /// Tab 0 is the tree, tab 1 the result lists and tab 2 the excluded list. On tab 1 with a
        /// filter showing, only the filtered items, their lvDir items and their nodes are checked.
        /// Otherwise every lvDir item and its node are checked.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
            {
                if (tabControl1.SelectedIndex == 1 && lvDirFilter.Visible)
                {
                    for (int i = 0; i < lvDirFilter.Items.Count; i++)
                    {
                        ListViewItem lvi1 = lvDirFilter.Items[i];
                        ListViewItem lvi2 = (ListViewItem)lvi1.Tag;
                        TreeNode tn = (TreeNode)lvi2.Tag;
                        lvi1.Checked = true;
                        lvi2.Checked = true;


                        tn.Checked = true;

                    }
                }
                else
                {
                    for (int i = 0; i < lvDir.Items.Count; i++)
                    {
                        lvDir.Items[i].Checked = true;
                        TreeNode tn = (TreeNode)lvDir.Items[i].Tag;
                        tn.Checked = true;

                    }
                }
            }
            else
                if (tabControl1.SelectedIndex == 2)
                {
                    for (int i = 0; i < lvExcluded.Items.Count; i++)
                    {
                        lvExcluded.Items[i].Checked = true;
                    }
                }
        }

        /// <summary>
        /// Works the same way as btnCheckAll_Click, but clears the marks.
        /// </summary>
        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
            {
                if (tabControl1.SelectedIndex == 1 && lvDirFilter.Visible)
                {
                    for (int i = 0; i < lvDirFilter.Items.Count; i++)
                    {
                        ListViewItem lvi1 = lvDirFilter.Items[i];
                        ListViewItem lvi2 = (ListViewItem)lvi1.Tag;
                        TreeNode tn = (TreeNode)lvi2.Tag;
                        lvi1.Checked = false;
                        lvi2.Checked = false;


                        tn.Checked = false;

                    }
                }
                else
                {
                    for (int i = 0; i < lvDir.Items.Count; i++)
                    {
                        lvDir.Items[i].Checked = false;
                        TreeNode tn = (TreeNode)lvDir.Items[i].Tag;
                        tn.Checked = false;
                    }
                }
            }
            else
                if (tabControl1.SelectedIndex == 2)
                {
                    for (int i = 0; i < lvExcluded.Items.Count; i++)
                    {
                        lvExcluded.Items[i].Checked = false;
                    }
                }
        }
        private void visit4dotsSoftwareWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://vendor.example");
        }

        private void emptyFolderCleanerUsersManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Module.HelpURL);
        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://vendor.example/support/bugfeature.php?app=" + HttpUtility.UrlEncode(Module.ShortApplicationTitle));
        }


        /// <summary>
        /// Polls until the delete process exits. The progress file is in the application folder
        /// when portable and in the temp folder otherwise. It is opened once, with ReadWrite
        /// sharing, so the other process can keep writing to it. Each byte read counts one step.
        /// The read position is kept between passes, so five bytes written over time give five
        /// IncreaseProgress calls.
        /// </summary>
        private void bwAppDoEvents_DoWork(object sender, DoWorkEventArgs e)
        {
            

            FileStream fs = null;
            try
            {
                ProgressCount = 0;

                string temppath;

                if (Module.Portable)
                {
                    temppath = Application.StartupPath;

                }
                else
                {
                    temppath = System.IO.Path.GetTempPath();
                }
                while (DeleteHelper.proc.HasExited == false)
                {
                    if (File.Exists(temppath + "\\" + "temp-efc-progress.txt"))
                    {
                        if (fs == null)
                        {
                            fs = new FileStream(temppath + "\\" + "temp-efc-progress.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        }
                        int b = -1;
                        while ((b = fs.ReadByte()) >= 0)
                        {

                            frmProgress.Instance.IncreaseProgress();
                            ProgressCount++;
                        }
                    }
                }

            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

        }

        /// <summary>
        /// An empty box restores the full list on any key. Only Return applies a pattern, and an
        /// invalid pattern shows a message and clears the guard before returning.
        /// </summary>
        private void txtFilterRegex_KeyDown(object sender, KeyEventArgs e)
        {
            if (InFilterKeyDown == true)
                return;
            if (txtFilterRegex.Text == string.Empty)
            {
                this.lvDirFilter.Visible = false;
                this.lvDir.Visible = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                InFilterKeyDown = true;
                Regex rx = null;
                try
                {
                    // Matching ignores case. For example, "temp$" matches "C:\x\temp" but not
                    // "C:\temp\a".
                    rx = new Regex(txtFilterRegex.Text, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                }
                catch
                {
                    InFilterKeyDown = false;
                    Module.ShowMessage("Invalid regular expression !");
                    return;
                }

                try
                {
                    CurrentFilter = "";
                    CurrentFilterRegex = txtFilterRegex.Text;
                    SettingsHelper.AddRecentFilterRegex(txtFilterRegex.Text, txtFilterRegex);

                    this.Cursor = Cursors.WaitCursor;
                    this.lvDir.Visible = false;

                    // The filter list is placed over the full list. Its items are clones whose Tag
                    // is the original lvDir item, and the ImageKey is copied so the check buttons
                    // can read the class.
                    this.lvDirFilter.Bounds = this.lvDir.Bounds;
                    this.lvDirFilter.Visible = true;

                    this.lvDirFilter.Items.Clear();
                    for (int i = 0; i < this.lvDir.Items.Count; i++)
                    {
                        ListViewItem temp = this.lvDir.Items[i];
                        if (rx.IsMatch(temp.Text))
                        {
                            ListViewItem temp2 = (ListViewItem)temp.Clone();
                            temp2.ImageKey = temp.ImageKey;
                            temp2.Tag = temp;
                            this.lvDirFilter.Items.Add(temp2);
                        }
                    }
                }
                finally
                {
                    this.Cursor = null;
                    // The typed text is saved and written back after the recent list is refilled,
                    // so refilling does not replace it.
                    string tmp = this.txtFilterRegex.Text;
                    SettingsHelper.FillRecentFiltersRegex(this.txtFilterRegex);
                    this.txtFilterRegex.Text = tmp;
                    InFilterKeyDown = false;
                }
                
            }
        }

        /// <summary>
        /// An item matches if its path contains the text as a plain substring, ignoring case, or
        /// matches the pattern that RegexHelper.FixForWildcards builds from the text. For example,
        /// "cache" matches "C:\Users\x\Cache".
        /// </summary>
        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (InFilterKeyDown == true)
                return;
            if (txtFilter.Text == string.Empty)
            {
                this.lvDirFilter.Visible = false;
                this.lvDir.Visible = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                InFilterKeyDown = true;
                Regex rx = null;
                try
                {
                    rx = new Regex(RegexHelper.FixForWildcards(txtFilter.Text), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline );

                }
                catch
                {
                    InFilterKeyDown = false;
                    Module.ShowMessage("Invalid regular expression !");
                    return;
                }

                try
                {

                    SettingsHelper.AddRecentFilter(txtFilter.Text, txtFilter);
                    CurrentFilter = txtFilter.Text;
                    CurrentFilterRegex = "";

                    this.Cursor = Cursors.WaitCursor;
                    this.lvDir.Visible = false;
                    this.lvDirFilter.Bounds = this.lvDir.Bounds;
                    this.lvDirFilter.Visible = true;
                    

                    this.lvDirFilter.Items.Clear();
                    for (int i = 0; i < this.lvDir.Items.Count; i++)
                    {
                        ListViewItem temp = this.lvDir.Items[i];
                        if ((temp.Text.ToLower().Contains(txtFilter.Text.ToLower())) || rx.IsMatch(temp.Text))
                        {
                            ListViewItem temp2 = (ListViewItem)temp.Clone();
                            temp2.ImageKey = temp.ImageKey;
                            temp2.Tag = temp;
                            this.lvDirFilter.Items.Add(temp2);
                        }
                    }
                }
                finally
                {
                    this.Cursor = null;
                    string tmp = this.txtFilter.Text;
                    SettingsHelper.FillRecentFilters(this.txtFilter);
                    this.txtFilter.Text = tmp;
                    
                    InFilterKeyDown = false;
                }
                
            }
        }

        private void cmList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void downloadPDFPasswordRemoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://pdftools.example/pdf_password_remover/");
        }

        /// <summary>
        /// Selects the node under the pointer on any button, so the tree's context menu acts on the
        /// clicked node and not on the previous selection.
        /// </summary>
        private void tvDir_MouseDown(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = tvDir.HitTest(e.X, e.Y);
            if (hit != null)
            {
                if (hit.Node != null)
                {
                    if (hit.Node != tvDir.SelectedNode)
                    {
                        tvDir.SelectedNode = hit.Node;
                    }
                }
            }
        }

        /// <summary>
        /// With a filter showing, only the copy is flipped. lvDirFilter_ItemChecked then sets the
        /// lvDir item, and lvDir_ItemChecked sets the node. Flipping an lvDir item likewise reaches
        /// its node through lvDir_ItemChecked.
        /// </summary>
        private void btnInvertSelection_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
            {
                if (tabControl1.SelectedIndex == 1 && lvDirFilter.Visible)
                {
                    for (int i = 0; i < lvDirFilter.Items.Count; i++)
                    {
                        ListViewItem lvi1 = lvDirFilter.Items[i];
                        ListViewItem lvi2 = (ListViewItem)lvi1.Tag;
                        TreeNode tn = (TreeNode)lvi2.Tag;

                        lvi1.Checked = !lvi1.Checked;



                    }
                }
                else
                {
                    for (int i = 0; i < lvDir.Items.Count; i++)
                    {
                        lvDir.Items[i].Checked = !lvDir.Items[i].Checked;
                    }
                }
            }
            else
                if (tabControl1.SelectedIndex == 2)
                {
                    for (int i = 0; i < lvExcluded.Items.Count; i++)
                    {
                        lvExcluded.Items[i].Checked = !lvExcluded.Items[i].Checked;
                    }
                }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            this.btnDeleteFilter.Visible = this.txtFilter.Text != string.Empty;
        }

        /// <summary>
        /// The key passed here does not matter. The empty-text test in txtFilter_KeyDown comes
        /// before the Return test, so the full list is shown again.
        /// </summary>
        private void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            this.txtFilter.Text = "";
            txtFilter_KeyDown(null, new KeyEventArgs(Keys.Down));
        }

        private void txtFilterRegex_TextChanged(object sender, EventArgs e)
        {
            this.btnDeleteFilterRegex.Visible = this.txtFilterRegex.Text != string.Empty;
        }

        private void btnDeleteFilterRegex_Click(object sender, EventArgs e)
        {
            this.txtFilterRegex.Text = "";
            txtFilterRegex_KeyDown(null, new KeyEventArgs(Keys.Down));
        }

        /// <summary>
        /// Copies the mark from a filtered copy to its lvDir item, which then passes it on to the
        /// node.
        /// </summary>
        private void lvDirFilter_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                ListViewItem lvi = (ListViewItem)e.Item.Tag;

                if (lvi != null)
                {
                    lvi.Checked = e.Item.Checked;
                }
            }
        }

        /// <summary>
        /// When neither free-use flag is set, the suffix depends on frmAbout.LDT: "-" gives the
        /// free text, an empty value the trial text, and any other value the licensed text. The buy
        /// and license-key items are visible only when LDT is empty.
        /// </summary>
        public void SetTitle()
        {
            string s = "";

            if (this.FreeForPersonalUse == false && this.FreeForPersonalAndCommercialUse == false)
            {
                if (frmAbout.LDT == "-")
                {
                    s += " - " + TranslateHelper.Translate("Free Version");
                }
                else
                    if (frmAbout.LDT == string.Empty)
                    {
                        s += " - " + TranslateHelper.Translate("Trial Version - Unlicensed - Please Buy !");
                    }
                    else
                    {
                        s += " - " + TranslateHelper.Translate("Licensed Version");
                    }
            }
            else
            {
                if (this.FreeForPersonalUse)
                {
                    s += " - " + TranslateHelper.Translate("Free for Personal Use Only - Please Donate !");
                }
                else
                    if (this.FreeForPersonalAndCommercialUse)
                    {
                        s += " - " + TranslateHelper.Translate("Free for Personal and Commercial Use - Please Donate !");
                    }
            }

            this.Text = Module.ApplicationTitle + s.ToUpper();

            enterLicenseKeyToolStripMenuItem.Visible = frmAbout.LDT == string.Empty;
            buyToolStripMenuItem.Visible = frmAbout.LDT == string.Empty;

            if (EmptyFolderCleaner.Properties.Settings.Default.Price != string.Empty)
            {
                // The EndsWith test stops the price from being appended again when SetTitle is
                // called more than once on the same item.
                if (!this.buyApplicationToolStripMenuItem.Text.EndsWith(EmptyFolderCleaner.Properties.Settings.Default.Price))
                {
                    this.buyApplicationToolStripMenuItem.Text += " " + EmptyFolderCleaner.Properties.Settings.Default.Price;
                }
            }
        }

        /// <summary>
        /// Runs at load and again after ChangeLanguage rebuilds the controls. The image keys
        /// registered here are the class strings used throughout the form. The tree and all three
        /// lists share one ImageList, so an item's ImageKey picks the same picture in every view.
        /// </summary>
        private void SetupOnLoad()
        {
            tvDir.ImageList = new ImageList();
            tvDir.ImageList.Images.Add("empty", EmptyFolderCleaner.Properties.Resources.bullet_ball_glass_blue);
            tvDir.ImageList.Images.Add("trash", EmptyFolderCleaner.Properties.Resources.bullet_ball_glass_green);
            tvDir.ImageList.Images.Add("error", EmptyFolderCleaner.Properties.Resources.error);
            tvDir.ImageList.Images.Add("folder", EmptyFolderCleaner.Properties.Resources.folder);
            tvDir.ImageList.Images.Add("emptysubs", EmptyFolderCleaner.Properties.Resources.folder);
            tvDir.ImageList.Images.Add("protected", EmptyFolderCleaner.Properties.Resources._lock);
            tvDir.ImageList.Images.Add("unknown", EmptyFolderCleaner.Properties.Resources.help2);

            tslEsc.Text = "";
            tslScanning.Text = "";
            tslNumber.Text = "";

            tvDir.MouseMove += new MouseEventHandler(tvDir_MouseMove);
            lvDir.SmallImageList = tvDir.ImageList;
            lvDirFilter.SmallImageList = tvDir.ImageList;
            lvExcluded.SmallImageList = tvDir.ImageList;

            this.Text = Module.ApplicationTitle;

            SetTitle();

            DownloadSuggestionsHelper dh = new DownloadSuggestionsHelper();
            dh.SetupDownloadMenuItems(freeDownloadsToolStripMenuItem);


            if (Module.Portable == false)
            {
                AddLanguageMenuItems();
            }
            else
            {
                languageToolStripMenuItem.Visible = false;
            }

            // Builds the window icon from an icon handle of the resource bitmap.
            this.Icon = Icon.FromHandle(EmptyFolderCleaner.Properties.Resources.folder_delete.GetHicon());

            SettingsHelper.FillRecentFilters(this.txtFilter);
            SettingsHelper.FillRecentFiltersRegex(this.txtFilterRegex);
            RestorePositionAndSize();

            ((Control)this.checkedExpTree1).Click += new EventHandler(checkedExpTree1_Click);

            ResizeControls();

            this.showOperationCompletedMessageToolStripMenuItem.Checked = EmptyFolderCleaner.Properties.Settings.Default.ShowOperationCompletedMsg;
            this.checkForNewVersionEachWeekToolStripMenuItem.Checked = EmptyFolderCleaner.Properties.Settings.Default.CheckWeek;
            Instance = this;
        }
        private void checkedExpTree1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lays the filter list over the full list, as the filter handlers do.
        /// </summary>
        private void ResizeControls()
        {
            this.lvDirFilter.Bounds = this.lvDir.Bounds;
        }

        private void dotsSoftwarePRODUCTCATALOGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://vendor.example/downloads/belbenex-Software-PRODUCT-CATALOG-2015.pdf");
        }

        private void followUsOnTwitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.twitter.com/belbenexSoftware");
        }

        /// <summary>
        /// Starts a helper program from the application folder with the proxy option. After a 300
        /// ms wait it pumps messages until the program exits, so the window stays responsive. A
        /// nonzero exit code is reported as a failure.
        /// </summary>
        private void setUpdateProxyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();

            p.StartInfo.FileName = Application.StartupPath + "\\belbenexLanguageDownloader.exe";
            p.StartInfo.Arguments = "-setproxy";

            p.Start();

            Thread.Sleep(300);
            while (p.HasExited == false)
            {
                Application.DoEvents();
            }
            if (p.ExitCode != 0)
            {
                Module.ShowMessage("Error Could not set Update Proxy !");
            }
        }

        private void downloadLatestVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Module.DownloadURL);
        }

        /// <summary>
        /// Items are split into groups of 15: indices 0–14 go to the first submenu, 15–29 to the
        /// second and the rest to the third. For example, 32 languages give 15, 15 and 2. The
        /// language stored in the registry is shown checked.
        /// </summary>
        private void AddLanguageMenuItems()
        {
            for (int i = 0; i < frmLanguage.LangCodes.Count; i++)
            {
                ToolStripMenuItem tiLang = new ToolStripMenuItem();
                tiLang.Text = frmLanguage.LangDesc[i];
                tiLang.Tag = frmLanguage.LangCodes[i];
                tiLang.Image = frmLanguage.LangImg[i];

                if (RegistryHelper.GetKeyValue("Language") == frmLanguage.LangCodes[i])
                {
                    tiLang.Checked = true;
                }

                tiLang.Click += new EventHandler(tiLang_Click);
                if (i < 15)
                {
                    this.languages1ToolStripMenuItem.DropDownItems.Add(tiLang);
                }
                else
                    if (i < 30)
                    {
                        this.languages2ToolStripMenuItem.DropDownItems.Add(tiLang);
                    }
                    else
                    {
                        this.languages3ToolStripMenuItem.DropDownItems.Add(tiLang);
                    }
            }
        }
        /// <summary>
        /// ChangeLanguage rebuilds the menus, so these loops set the check marks on the new items,
        /// comparing the language code each item keeps in Tag.
        /// </summary>
        private void tiLang_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tiLang = (ToolStripMenuItem)sender;

            string s = tiLang.Tag.ToString();

            ChangeLanguage(s);

            for (int j = 0; j < this.languages1ToolStripMenuItem.DropDownItems.Count; j++)
            {
                ToolStripMenuItem temp = (ToolStripMenuItem)this.languages1ToolStripMenuItem.DropDownItems[j];
                if (temp.Tag.ToString() == s)
                {
                    temp.Checked = true;
                }
                else
                {
                    temp.Checked = false;
                }
            }

            for (int j = 0; j < this.languages2ToolStripMenuItem.DropDownItems.Count; j++)
            {
                ToolStripMenuItem temp = (ToolStripMenuItem)this.languages2ToolStripMenuItem.DropDownItems[j];
                if (temp.Tag.ToString() == s)
                {
                    temp.Checked = true;
                }
                else
                {
                    temp.Checked = false;
                }
            }

            for (int j = 0; j < this.languages3ToolStripMenuItem.DropDownItems.Count; j++)
            {
                ToolStripMenuItem temp = (ToolStripMenuItem)this.languages3ToolStripMenuItem.DropDownItems[j];
                if (temp.Tag.ToString() == s)
                {
                    temp.Checked = true;
                }
                else
                {
                    temp.Checked = false;
                }
            }

        }

        /// <summary>
        /// The code is stored first and Program.SetLanguage is called before InitializeComponent
        /// recreates every designer control from the resources. This also replaces tvDir and the
        /// lists, so earlier scan results are gone. The window is set to Normal during the rebuild
        /// and maximized again afterwards if it was maximized before.
        /// </summary>
        private void ChangeLanguage(string language_code)
        {


            RegistryHelper.SetKeyValue("Language", language_code);

            Program.SetLanguage();

            bool wasMax = this.WindowState == FormWindowState.Maximized;
            this.WindowState = FormWindowState.Normal;
            this.Controls.Clear();
            InitializeComponent();
            SetupOnLoad();

            if (wasMax)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void bwAppDoEvents_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Choosing a recent entry applies it as if Return had been pressed. An index of -1 means
        /// no entry is selected and is ignored.
        /// </summary>
        private void txtFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.txtFilter.SelectedIndex >= 0)
            {
                this.txtFilter_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
        }

        private void txtFilterRegex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.txtFilterRegex.SelectedIndex >= 0)
            {
                this.txtFilterRegex_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
        }

        /// <summary>
        /// Only sets marks on "empty" items, in the filtered or the full list depending on what is
        /// showing, and never clears other marks.
        /// </summary>
        private void btnCheckEmpty_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
            {
                if (tabControl1.SelectedIndex == 1 && lvDirFilter.Visible)
                {
                    for (int i = 0; i < lvDirFilter.Items.Count; i++)
                    {
                        ListViewItem lvi1 = lvDirFilter.Items[i];
                        if (lvi1.ImageKey == "empty")
                        {
                            ListViewItem lvi2 = (ListViewItem)lvi1.Tag;
                            TreeNode tn = (TreeNode)lvi2.Tag;
                            lvi1.Checked = true;
                            lvi2.Checked = true;
                            tn.Checked = true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < lvDir.Items.Count; i++)
                    {
                        if (lvDir.Items[i].ImageKey == "empty")
                        {
                            lvDir.Items[i].Checked = true;
                            TreeNode tn = (TreeNode)lvDir.Items[i].Tag;
                            tn.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like btnCheckEmpty_Click, but for "trash" items.
        /// </summary>
        private void btnCheckJunk_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
            {
                if (tabControl1.SelectedIndex == 1 && lvDirFilter.Visible)
                {
                    for (int i = 0; i < lvDirFilter.Items.Count; i++)
                    {
                        ListViewItem lvi1 = lvDirFilter.Items[i];
                        if (lvi1.ImageKey == "trash")
                        {
                            ListViewItem lvi2 = (ListViewItem)lvi1.Tag;
                            TreeNode tn = (TreeNode)lvi2.Tag;
                            lvi1.Checked = true;
                            lvi2.Checked = true;
                            tn.Checked = true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < lvDir.Items.Count; i++)
                    {
                        if (lvDir.Items[i].ImageKey == "trash")
                        {
                            lvDir.Items[i].Checked = true;
                            TreeNode tn = (TreeNode)lvDir.Items[i].Tag;
                            tn.Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The settings are saved before Environment.Exit(0) ends the process, including any
        /// running background work.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SavePostionAndSize();

            EmptyFolderCleaner.Properties.Settings.Default.ShowOperationCompletedMsg = this.showOperationCompletedMessageToolStripMenuItem.Checked;

            EmptyFolderCleaner.Properties.Settings.Default.CheckWeek = this.checkForNewVersionEachWeekToolStripMenuItem.Checked;

            EmptyFolderCleaner.Properties.Settings.Default.Save();

            System.Environment.Exit(0);
        }

        /// <summary>
        /// Reads the format that saveScanListToTextFileToolStripMenuItem_Click writes. Lines before
        /// any header and lines under "DIRECTORIES" become initial folders, and lines under
        /// "EXCLUDE DIRECTORIES" become unchecked folders. Lines naming a folder that does not
        /// exist are dropped. The previous lists are cleared first.
        /// </summary>
        private void openScanListTextFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.txt|*.txt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                Module.InitialDirectories = new List<string>();

                using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
                {
                    string line = null;
                    checkedExpTree1.InitialCheckedDirectories.Clear();
                    checkedExpTree1.CheckedDirectories.Clear();
                    checkedExpTree1.ExplicitNotCheckedSubDirectories.Clear();

                    int mode = 0;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line == "### INITIAL DIRECTORIES ###")
                        {

                            continue;
                        }
                        if (line == "### DIRECTORIES ###")
                        {
                            mode = 1;
                            continue;
                        }
                        if (line == "### EXCLUDE DIRECTORIES ###")
                        {
                            mode = 2;
                            continue;
                        }

                        if (Directory.Exists(line))
                        {
                            if (mode == 0 || mode == 1)
                            {
                                checkedExpTree1.InitialCheckedDirectories.Add(line);
                                Module.InitialDirectories.Add(line);
                            }
                            else
                                if (mode == 2)
                                {
                                    checkedExpTree1.ExplicitNotCheckedSubDirectories.Add(line);
                                }
                        }
                    }

                    checkedExpTree1.RefreshTree(null);
                }
            }
        }

        private void luminatiSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the three lists in a fixed order under their headers. Checked folders are saved
        /// under "DIRECTORIES" and are loaded back as initial folders.
        /// </summary>
        private void saveScanListToTextFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Text Files (*.txt)|*.txt";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("### INITIAL DIRECTORIES ###");

                for (int i = 0; i < checkedExpTree1.InitialCheckedDirectories.Count; i++)
                {
                    sb.AppendLine(checkedExpTree1.InitialCheckedDirectories[i]);
                }

                sb.AppendLine("### DIRECTORIES ###");
                for (int i = 0; i < checkedExpTree1.CheckedDirectories.Count; i++)
                {
                    sb.AppendLine(checkedExpTree1.CheckedDirectories[i]);
                }

                sb.AppendLine("### EXCLUDE DIRECTORIES ###");
                for (int i = 0; i < checkedExpTree1.ExplicitNotCheckedSubDirectories.Count; i++)
                {
                    sb.AppendLine(checkedExpTree1.ExplicitNotCheckedSubDirectories[i]);
                }

                File.WriteAllText(sf.FileName, sb.ToString());
            }
        }

        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }

        private void frmMain_DragOver(object sender, DragEventArgs e)
        {
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        
        /// <summary>
        /// Only existing folders are taken. Exact-string IndexOf keeps either list from getting a
        /// duplicate. The folders are added to both lists but are not scanned until the next Scan.
        /// </summary>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                string[] strings = ((string[])e.Data.GetData(DataFormats.FileDrop));

                try
                {
                    Cursor = Cursors.WaitCursor;
                    for (int i = 0; i < strings.Length; i++)
                    {
                        if (Directory.Exists(strings[i]))
                        {
                            if (checkedExpTree1.InitialCheckedDirectories.IndexOf(strings[i]) < 0)
                            {
                                checkedExpTree1.InitialCheckedDirectories.Add(strings[i]);
                            }
                            if (Module.InitialDirectories.IndexOf(strings[i]) < 0)
                            {
                                Module.InitialDirectories.Add(strings[i]);
                            }
                        }
                    }
                }
                finally
                {
                    Cursor = null;
                }
            }
        }

        /// <summary>
        /// Does the same as pressing Escape and has no effect unless a scan is running.
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            if (ScanStarted)
            {
                PressedCancel = true;
                tslEsc.Text = TranslateHelper.Translate("Cancelled");
                bwScan.CancelAsync();
            }
        }

        /// <summary>
        /// The dialog is shown non-modally and messages are pumped until it hides, so this method
        /// waits for it. The entered folders are read from the static frmMultipleFiles.Lines.
        /// </summary>
        private void enterDirectoryListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMultipleFiles f = new frmMultipleFiles();
            f.Show(this);

            while (f.Visible)
            {
                Application.DoEvents();
            }

            if (f.Cancelled)
                return;
            for (int i = 0; i < frmMultipleFiles.Lines.Length; i++)
            {
              string dir = frmMultipleFiles.Lines[i];
              if (Directory.Exists(dir))
              {
                  if (checkedExpTree1.InitialCheckedDirectories.IndexOf(dir) < 0)
                  {
                      checkedExpTree1.InitialCheckedDirectories.Add(dir);
                  }
                  if (Module.InitialDirectories.IndexOf(dir) < 0)
                  {
                      Module.InitialDirectories.Add(dir);
                  }
              }
            }
        }

        /// <summary>
        /// Selects tab 1 first so the visible list can be found. lvDir items are only ever created
        /// with "empty" or "trash" keys, later possibly "protected", so in practice the file lists
        /// the empty folders from the list that is showing.
        /// </summary>
        private void saveEmptyFoldersToTextFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Text Files (*.txt)|*.txt";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    StringBuilder sb = new StringBuilder();

                    if (lvDir.Visible)
                    {
                        for (int i = 0; i < lvDir.Items.Count; i++)
                        {
                            if (lvDir.Items[i].ImageKey == "empty" || lvDir.Items[i].ImageKey == "emptysubs")
                            {
                                sb.AppendLine(lvDir.Items[i].Text);
                            }
                        }
                        System.IO.File.WriteAllText(sf.FileName, sb.ToString());
                    }
                    else if (lvDirFilter.Visible)
                    {
                        for (int i = 0; i < lvDirFilter.Items.Count; i++)
                        {
                            if (lvDirFilter.Items[i].ImageKey == "empty" || lvDirFilter.Items[i].ImageKey == "emptysubs")
                            {
                                sb.AppendLine(lvDirFilter.Items[i].Text);
                            }
                        }
                        System.IO.File.WriteAllText(sf.FileName, sb.ToString());
                    }
                }
                finally
                {
                    Cursor = null;
                }
                
            }
        }

        private void checkedExpTree1_StartUpDirectoryChanged(ExpTreeLib.CheckedExpTree.StartDir newVal)
        {

        }

        /// <summary>
        /// Works like the empty-folder save but writes the "trash" items.
        /// </summary>
        private void saveJunkForlderToTextFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "Text Files (*.txt)|*.txt";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    StringBuilder sb = new StringBuilder();

                    if (lvDir.Visible)
                    {
                        for (int i = 0; i < lvDir.Items.Count; i++)
                        {
                            if (lvDir.Items[i].ImageKey == "trash")
                            {
                                sb.AppendLine(lvDir.Items[i].Text);
                            }
                        }
                        System.IO.File.WriteAllText(sf.FileName, sb.ToString());
                    }
                    else if (lvDirFilter.Visible)
                    {
                        for (int i = 0; i < lvDirFilter.Items.Count; i++)
                        {
                            if (lvDirFilter.Items[i].ImageKey == "trash")
                            {
                                sb.AppendLine(lvDirFilter.Items[i].Text);
                            }
                        }
                        System.IO.File.WriteAllText(sf.FileName, sb.ToString());
                    }
                }
                finally
                {
                    Cursor = null;
                }

            }
        }

        private void buyApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Module.BuyURL);
        }

        private void enterLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAdeia f = new frmAdeia();
            f.ShowDialog();
        }

        private void youtubeChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID");
        }
    }
}
