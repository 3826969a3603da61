namespace EmptyFolderCleaner
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.LabelToolTip1 = new EmptyFolderCleaner.LabelToolTip();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.bwScan = new System.ComponentModel.BackgroundWorker();
            this.cmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.excludeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToProtectedFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exploreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslEsc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslScanningCaption = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslScanning = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtFilter = new System.Windows.Forms.ComboBox();
            this.checkedExpTree1 = new ExpTreeLib.CheckedExpTree();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tvDir = new System.Windows.Forms.TreeView();
            this.cmTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiExcludeTv = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiProtectedTv = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiExploreTv = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtFilterRegex = new System.Windows.Forms.ComboBox();
            this.btnDeleteFilterRegex = new System.Windows.Forms.Button();
            this.btnDeleteFilter = new System.Windows.Forms.Button();
            this.lvDirFilter = new System.Windows.Forms.ListView();
            this.LabelToolTip5 = new EmptyFolderCleaner.LabelToolTip();
            this.LabelToolTip4 = new EmptyFolderCleaner.LabelToolTip();
            this.lvDir = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lvExcluded = new System.Windows.Forms.ListView();
            this.cmsExcluded = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.includeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiExcludedExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openScanListTextFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScanListToTextFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterDirectoryListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveEmptyFoldersToTextFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveJunkForlderToTextFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.showOperationCompletedMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteEmptyFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterLicenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadSoftwareToolStripMenuItem = new com.softpcapps.download_software.DownloadSoftwareToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languages1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languages2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languages3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeDownloadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyFolderCleanerUsersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadLatestVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setUpdateProxyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForNewVersionEachWeekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visit4dotsWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.youtubeChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.followUsOnTwitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabelToolTip3 = new EmptyFolderCleaner.LabelToolTip();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.LabelToolTip2 = new EmptyFolderCleaner.LabelToolTip();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.LabelToolTip9 = new EmptyFolderCleaner.LabelToolTip();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.LabelToolTip7 = new EmptyFolderCleaner.LabelToolTip();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bwAppDoEvents = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbScan = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteEmpty = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.btnInvertSelection = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnCheckJunk = new System.Windows.Forms.Button();
            this.btnCheckEmpty = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.cmList.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.cmTreeView.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.cmsExcluded.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelToolTip1
            // 
            resources.ApplyResources(this.LabelToolTip1, "LabelToolTip1");
            this.LabelToolTip1.BackColor = System.Drawing.Color.Transparent;
            this.LabelToolTip1.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip1.Name = "LabelToolTip1";
            // 
            // bwScan
            // 
            this.bwScan.WorkerReportsProgress = true;
            this.bwScan.WorkerSupportsCancellation = true;
            this.bwScan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwScan_DoWork);
            this.bwScan.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwScan_ProgressChanged);
            this.bwScan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwScan_RunWorkerCompleted);
            // 
            // cmList
            // 
            this.cmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excludeToolStripMenuItem,
            this.addToProtectedFoldersToolStripMenuItem,
            this.exploreToolStripMenuItem});
            this.cmList.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmList, "cmList");
            this.cmList.Opening += new System.ComponentModel.CancelEventHandler(this.cmList_Opening);
            // 
            // excludeToolStripMenuItem
            // 
            this.excludeToolStripMenuItem.Name = "excludeToolStripMenuItem";
            resources.ApplyResources(this.excludeToolStripMenuItem, "excludeToolStripMenuItem");
            this.excludeToolStripMenuItem.Click += new System.EventHandler(this.excludeToolStripMenuItem_Click);
            // 
            // addToProtectedFoldersToolStripMenuItem
            // 
            this.addToProtectedFoldersToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources._lock;
            this.addToProtectedFoldersToolStripMenuItem.Name = "addToProtectedFoldersToolStripMenuItem";
            resources.ApplyResources(this.addToProtectedFoldersToolStripMenuItem, "addToProtectedFoldersToolStripMenuItem");
            this.addToProtectedFoldersToolStripMenuItem.Click += new System.EventHandler(this.addToProtectedFoldersToolStripMenuItem_Click);
            // 
            // exploreToolStripMenuItem
            // 
            this.exploreToolStripMenuItem.Name = "exploreToolStripMenuItem";
            resources.ApplyResources(this.exploreToolStripMenuItem, "exploreToolStripMenuItem");
            this.exploreToolStripMenuItem.Click += new System.EventHandler(this.exploreToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslEsc,
            this.tslScanningCaption,
            this.tslScanning,
            this.tslNumber});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tslEsc
            // 
            this.tslEsc.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslEsc.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslEsc.Name = "tslEsc";
            resources.ApplyResources(this.tslEsc, "tslEsc");
            // 
            // tslScanningCaption
            // 
            this.tslScanningCaption.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
            this.tslScanningCaption.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslScanningCaption.Name = "tslScanningCaption";
            resources.ApplyResources(this.tslScanningCaption, "tslScanningCaption");
            // 
            // tslScanning
            // 
            this.tslScanning.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)));
            this.tslScanning.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslScanning.Name = "tslScanning";
            resources.ApplyResources(this.tslScanning, "tslScanning");
            this.tslScanning.Spring = true;
            // 
            // tslNumber
            // 
            this.tslNumber.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslNumber.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslNumber.Name = "tslNumber";
            resources.ApplyResources(this.tslNumber, "tslNumber");
            // 
            // txtFilter
            // 
            this.txtFilter.FormattingEnabled = true;
            resources.ApplyResources(this.txtFilter, "txtFilter");
            this.txtFilter.Name = "txtFilter";
            this.toolTip1.SetToolTip(this.txtFilter, resources.GetString("txtFilter.ToolTip"));
            this.txtFilter.SelectedIndexChanged += new System.EventHandler(this.txtFilter_SelectedIndexChanged);
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            // 
            // checkedExpTree1
            // 
            resources.ApplyResources(this.checkedExpTree1, "checkedExpTree1");
            this.checkedExpTree1.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedExpTree1.Name = "checkedExpTree1";
            this.checkedExpTree1.ShowRootLines = false;
            this.toolTip1.SetToolTip(this.checkedExpTree1, resources.GetString("checkedExpTree1.ToolTip"));
            this.checkedExpTree1.StartUpDirectoryChanged += new ExpTreeLib.CheckedExpTree.StartUpDirectoryChangedEventHandler(this.checkedExpTree1_StartUpDirectoryChanged);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tvDir);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tvDir
            // 
            this.tvDir.CheckBoxes = true;
            this.tvDir.ContextMenuStrip = this.cmTreeView;
            resources.ApplyResources(this.tvDir, "tvDir");
            this.tvDir.Name = "tvDir";
            this.tvDir.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDir_AfterCheck);
            this.tvDir.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvDir_MouseDown);
            // 
            // cmTreeView
            // 
            this.cmTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiExcludeTv,
            this.cmiProtectedTv,
            this.cmiExploreTv});
            this.cmTreeView.Name = "cmTreeView";
            resources.ApplyResources(this.cmTreeView, "cmTreeView");
            // 
            // cmiExcludeTv
            // 
            this.cmiExcludeTv.Name = "cmiExcludeTv";
            resources.ApplyResources(this.cmiExcludeTv, "cmiExcludeTv");
            this.cmiExcludeTv.Click += new System.EventHandler(this.cmiExcludeTv_Click);
            // 
            // cmiProtectedTv
            // 
            this.cmiProtectedTv.Image = global::EmptyFolderCleaner.Properties.Resources._lock;
            this.cmiProtectedTv.Name = "cmiProtectedTv";
            resources.ApplyResources(this.cmiProtectedTv, "cmiProtectedTv");
            this.cmiProtectedTv.Click += new System.EventHandler(this.cmiProtectedTv_Click);
            // 
            // cmiExploreTv
            // 
            this.cmiExploreTv.Name = "cmiExploreTv";
            resources.ApplyResources(this.cmiExploreTv, "cmiExploreTv");
            this.cmiExploreTv.Click += new System.EventHandler(this.cmiExploreTv_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtFilterRegex);
            this.tabPage2.Controls.Add(this.txtFilter);
            this.tabPage2.Controls.Add(this.btnDeleteFilterRegex);
            this.tabPage2.Controls.Add(this.btnDeleteFilter);
            this.tabPage2.Controls.Add(this.lvDirFilter);
            this.tabPage2.Controls.Add(this.LabelToolTip5);
            this.tabPage2.Controls.Add(this.LabelToolTip4);
            this.tabPage2.Controls.Add(this.lvDir);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtFilterRegex
            // 
            this.txtFilterRegex.FormattingEnabled = true;
            resources.ApplyResources(this.txtFilterRegex, "txtFilterRegex");
            this.txtFilterRegex.Name = "txtFilterRegex";
            this.txtFilterRegex.SelectedIndexChanged += new System.EventHandler(this.txtFilterRegex_SelectedIndexChanged);
            this.txtFilterRegex.TextChanged += new System.EventHandler(this.txtFilterRegex_TextChanged);
            this.txtFilterRegex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilterRegex_KeyDown);
            // 
            // btnDeleteFilterRegex
            // 
            this.btnDeleteFilterRegex.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            resources.ApplyResources(this.btnDeleteFilterRegex, "btnDeleteFilterRegex");
            this.btnDeleteFilterRegex.Name = "btnDeleteFilterRegex";
            this.btnDeleteFilterRegex.UseVisualStyleBackColor = true;
            this.btnDeleteFilterRegex.Click += new System.EventHandler(this.btnDeleteFilterRegex_Click);
            // 
            // btnDeleteFilter
            // 
            this.btnDeleteFilter.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            resources.ApplyResources(this.btnDeleteFilter, "btnDeleteFilter");
            this.btnDeleteFilter.Name = "btnDeleteFilter";
            this.btnDeleteFilter.UseVisualStyleBackColor = true;
            this.btnDeleteFilter.Click += new System.EventHandler(this.btnDeleteFilter_Click);
            // 
            // lvDirFilter
            // 
            resources.ApplyResources(this.lvDirFilter, "lvDirFilter");
            this.lvDirFilter.CheckBoxes = true;
            this.lvDirFilter.ContextMenuStrip = this.cmList;
            this.lvDirFilter.HideSelection = false;
            this.lvDirFilter.Name = "lvDirFilter";
            this.lvDirFilter.UseCompatibleStateImageBehavior = false;
            this.lvDirFilter.View = System.Windows.Forms.View.List;
            this.lvDirFilter.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDirFilter_ItemChecked);
            // 
            // LabelToolTip5
            // 
            resources.ApplyResources(this.LabelToolTip5, "LabelToolTip5");
            this.LabelToolTip5.Name = "LabelToolTip5";
            // 
            // LabelToolTip4
            // 
            resources.ApplyResources(this.LabelToolTip4, "LabelToolTip4");
            this.LabelToolTip4.Name = "LabelToolTip4";
            // 
            // lvDir
            // 
            resources.ApplyResources(this.lvDir, "lvDir");
            this.lvDir.CheckBoxes = true;
            this.lvDir.ContextMenuStrip = this.cmList;
            this.lvDir.HideSelection = false;
            this.lvDir.Name = "lvDir";
            this.lvDir.UseCompatibleStateImageBehavior = false;
            this.lvDir.View = System.Windows.Forms.View.List;
            this.lvDir.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDir_ItemChecked);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lvExcluded);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lvExcluded
            // 
            this.lvExcluded.CheckBoxes = true;
            this.lvExcluded.ContextMenuStrip = this.cmsExcluded;
            resources.ApplyResources(this.lvExcluded, "lvExcluded");
            this.lvExcluded.HideSelection = false;
            this.lvExcluded.Name = "lvExcluded";
            this.lvExcluded.UseCompatibleStateImageBehavior = false;
            this.lvExcluded.View = System.Windows.Forms.View.List;
            // 
            // cmsExcluded
            // 
            this.cmsExcluded.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.includeToolStripMenuItem,
            this.cmiExcludedExplore});
            this.cmsExcluded.Name = "cmsExcluded";
            resources.ApplyResources(this.cmsExcluded, "cmsExcluded");
            // 
            // includeToolStripMenuItem
            // 
            this.includeToolStripMenuItem.Name = "includeToolStripMenuItem";
            resources.ApplyResources(this.includeToolStripMenuItem, "includeToolStripMenuItem");
            this.includeToolStripMenuItem.Click += new System.EventHandler(this.includeToolStripMenuItem_Click);
            // 
            // cmiExcludedExplore
            // 
            this.cmiExcludedExplore.Name = "cmiExcludedExplore";
            resources.ApplyResources(this.cmiExcludedExplore, "cmiExcludedExplore");
            this.cmiExcludedExplore.Click += new System.EventHandler(this.cmiExcludedExplore_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem2,
            this.toolsToolStripMenuItem,
            this.buyToolStripMenuItem,
            this.downloadSoftwareToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.freeDownloadsToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openScanListTextFileToolStripMenuItem,
            this.saveScanListToTextFileToolStripMenuItem,
            this.enterDirectoryListToolStripMenuItem,
            this.toolStripMenuItem2,
            this.saveEmptyFoldersToTextFileToolStripMenuItem,
            this.saveJunkForlderToTextFileToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openScanListTextFileToolStripMenuItem
            // 
            this.openScanListTextFileToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.document;
            this.openScanListTextFileToolStripMenuItem.Name = "openScanListTextFileToolStripMenuItem";
            resources.ApplyResources(this.openScanListTextFileToolStripMenuItem, "openScanListTextFileToolStripMenuItem");
            this.openScanListTextFileToolStripMenuItem.Click += new System.EventHandler(this.openScanListTextFileToolStripMenuItem_Click);
            // 
            // saveScanListToTextFileToolStripMenuItem
            // 
            this.saveScanListToTextFileToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.disk_blue;
            this.saveScanListToTextFileToolStripMenuItem.Name = "saveScanListToTextFileToolStripMenuItem";
            resources.ApplyResources(this.saveScanListToTextFileToolStripMenuItem, "saveScanListToTextFileToolStripMenuItem");
            this.saveScanListToTextFileToolStripMenuItem.Click += new System.EventHandler(this.saveScanListToTextFileToolStripMenuItem_Click);
            // 
            // enterDirectoryListToolStripMenuItem
            // 
            this.enterDirectoryListToolStripMenuItem.Name = "enterDirectoryListToolStripMenuItem";
            resources.ApplyResources(this.enterDirectoryListToolStripMenuItem, "enterDirectoryListToolStripMenuItem");
            this.enterDirectoryListToolStripMenuItem.Click += new System.EventHandler(this.enterDirectoryListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // saveEmptyFoldersToTextFileToolStripMenuItem
            // 
            this.saveEmptyFoldersToTextFileToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.disk_blue;
            this.saveEmptyFoldersToTextFileToolStripMenuItem.Name = "saveEmptyFoldersToTextFileToolStripMenuItem";
            resources.ApplyResources(this.saveEmptyFoldersToTextFileToolStripMenuItem, "saveEmptyFoldersToTextFileToolStripMenuItem");
            this.saveEmptyFoldersToTextFileToolStripMenuItem.Click += new System.EventHandler(this.saveEmptyFoldersToTextFileToolStripMenuItem_Click);
            // 
            // saveJunkForlderToTextFileToolStripMenuItem
            // 
            this.saveJunkForlderToTextFileToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.disk_blue;
            this.saveJunkForlderToTextFileToolStripMenuItem.Name = "saveJunkForlderToTextFileToolStripMenuItem";
            resources.ApplyResources(this.saveJunkForlderToTextFileToolStripMenuItem, "saveJunkForlderToTextFileToolStripMenuItem");
            this.saveJunkForlderToTextFileToolStripMenuItem.Click += new System.EventHandler(this.saveJunkForlderToTextFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem2
            // 
            this.optionsToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showOperationCompletedMessageToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.optionsToolStripMenuItem2.Name = "optionsToolStripMenuItem2";
            resources.ApplyResources(this.optionsToolStripMenuItem2, "optionsToolStripMenuItem2");
            // 
            // showOperationCompletedMessageToolStripMenuItem
            // 
            this.showOperationCompletedMessageToolStripMenuItem.CheckOnClick = true;
            this.showOperationCompletedMessageToolStripMenuItem.Name = "showOperationCompletedMessageToolStripMenuItem";
            resources.ApplyResources(this.showOperationCompletedMessageToolStripMenuItem, "showOperationCompletedMessageToolStripMenuItem");
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.preferences;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanToolStripMenuItem,
            this.deleteEmptyFoldersToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // scanToolStripMenuItem
            // 
            this.scanToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.view;
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            resources.ApplyResources(this.scanToolStripMenuItem, "scanToolStripMenuItem");
            this.scanToolStripMenuItem.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // deleteEmptyFoldersToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteEmptyFoldersToolStripMenuItem, "deleteEmptyFoldersToolStripMenuItem");
            this.deleteEmptyFoldersToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.folder_delete1;
            this.deleteEmptyFoldersToolStripMenuItem.Name = "deleteEmptyFoldersToolStripMenuItem";
            this.deleteEmptyFoldersToolStripMenuItem.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
            // 
            // stopToolStripMenuItem
            // 
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.media_stop;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // buyToolStripMenuItem
            // 
            this.buyToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.buyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buyApplicationToolStripMenuItem,
            this.enterLicenseKeyToolStripMenuItem});
            resources.ApplyResources(this.buyToolStripMenuItem, "buyToolStripMenuItem");
            this.buyToolStripMenuItem.Name = "buyToolStripMenuItem";
            // 
            // buyApplicationToolStripMenuItem
            // 
            this.buyApplicationToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
            this.buyApplicationToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.cart_icon_b_24;
            this.buyApplicationToolStripMenuItem.Name = "buyApplicationToolStripMenuItem";
            resources.ApplyResources(this.buyApplicationToolStripMenuItem, "buyApplicationToolStripMenuItem");
            this.buyApplicationToolStripMenuItem.Click += new System.EventHandler(this.buyApplicationToolStripMenuItem_Click);
            // 
            // enterLicenseKeyToolStripMenuItem
            // 
            this.enterLicenseKeyToolStripMenuItem.Name = "enterLicenseKeyToolStripMenuItem";
            resources.ApplyResources(this.enterLicenseKeyToolStripMenuItem, "enterLicenseKeyToolStripMenuItem");
            this.enterLicenseKeyToolStripMenuItem.Click += new System.EventHandler(this.enterLicenseKeyToolStripMenuItem_Click);
            // 
            // downloadSoftwareToolStripMenuItem
            // 
            this.downloadSoftwareToolStripMenuItem.Name = "downloadSoftwareToolStripMenuItem";
            resources.ApplyResources(this.downloadSoftwareToolStripMenuItem, "downloadSoftwareToolStripMenuItem");
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languages1ToolStripMenuItem,
            this.languages2ToolStripMenuItem,
            this.languages3ToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // languages1ToolStripMenuItem
            // 
            this.languages1ToolStripMenuItem.Name = "languages1ToolStripMenuItem";
            resources.ApplyResources(this.languages1ToolStripMenuItem, "languages1ToolStripMenuItem");
            // 
            // languages2ToolStripMenuItem
            // 
            this.languages2ToolStripMenuItem.Name = "languages2ToolStripMenuItem";
            resources.ApplyResources(this.languages2ToolStripMenuItem, "languages2ToolStripMenuItem");
            // 
            // languages3ToolStripMenuItem
            // 
            this.languages3ToolStripMenuItem.Name = "languages3ToolStripMenuItem";
            resources.ApplyResources(this.languages3ToolStripMenuItem, "languages3ToolStripMenuItem");
            // 
            // freeDownloadsToolStripMenuItem
            // 
            this.freeDownloadsToolStripMenuItem.Name = "freeDownloadsToolStripMenuItem";
            resources.ApplyResources(this.freeDownloadsToolStripMenuItem, "freeDownloadsToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emptyFolderCleanerUsersManualToolStripMenuItem,
            this.downloadLatestVersionToolStripMenuItem,
            this.setUpdateProxyToolStripMenuItem,
            this.checkForNewVersionEachWeekToolStripMenuItem,
            this.feedbackToolStripMenuItem,
            this.toolStripMenuItem1,
            this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem,
            this.visit4dotsWebsite,
            this.youtubeChannelToolStripMenuItem,
            this.followUsOnTwitterToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // emptyFolderCleanerUsersManualToolStripMenuItem
            // 
            this.emptyFolderCleanerUsersManualToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.help2;
            this.emptyFolderCleanerUsersManualToolStripMenuItem.Name = "emptyFolderCleanerUsersManualToolStripMenuItem";
            resources.ApplyResources(this.emptyFolderCleanerUsersManualToolStripMenuItem, "emptyFolderCleanerUsersManualToolStripMenuItem");
            this.emptyFolderCleanerUsersManualToolStripMenuItem.Click += new System.EventHandler(this.emptyFolderCleanerUsersManualToolStripMenuItem_Click);
            // 
            // downloadLatestVersionToolStripMenuItem
            // 
            this.downloadLatestVersionToolStripMenuItem.Name = "downloadLatestVersionToolStripMenuItem";
            resources.ApplyResources(this.downloadLatestVersionToolStripMenuItem, "downloadLatestVersionToolStripMenuItem");
            this.downloadLatestVersionToolStripMenuItem.Click += new System.EventHandler(this.downloadLatestVersionToolStripMenuItem_Click);
            // 
            // setUpdateProxyToolStripMenuItem
            // 
            this.setUpdateProxyToolStripMenuItem.Name = "setUpdateProxyToolStripMenuItem";
            resources.ApplyResources(this.setUpdateProxyToolStripMenuItem, "setUpdateProxyToolStripMenuItem");
            this.setUpdateProxyToolStripMenuItem.Click += new System.EventHandler(this.setUpdateProxyToolStripMenuItem_Click);
            // 
            // checkForNewVersionEachWeekToolStripMenuItem
            // 
            this.checkForNewVersionEachWeekToolStripMenuItem.CheckOnClick = true;
            this.checkForNewVersionEachWeekToolStripMenuItem.Name = "checkForNewVersionEachWeekToolStripMenuItem";
            resources.ApplyResources(this.checkForNewVersionEachWeekToolStripMenuItem, "checkForNewVersionEachWeekToolStripMenuItem");
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.edit;
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            resources.ApplyResources(this.feedbackToolStripMenuItem, "feedbackToolStripMenuItem");
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // dotsSoftwarePRODUCTCATALOGToolStripMenuItem
            // 
            resources.ApplyResources(this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem, "dotsSoftwarePRODUCTCATALOGToolStripMenuItem");
            this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem.ForeColor = System.Drawing.Color.DarkBlue;
            this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem.Name = "dotsSoftwarePRODUCTCATALOGToolStripMenuItem";
            this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem.Click += new System.EventHandler(this.dotsSoftwarePRODUCTCATALOGToolStripMenuItem_Click);
            // 
            // visit4dotsWebsite
            // 
            resources.ApplyResources(this.visit4dotsWebsite, "visit4dotsWebsite");
            this.visit4dotsWebsite.Name = "visit4dotsWebsite";
            this.visit4dotsWebsite.Click += new System.EventHandler(this.visit4dotsSoftwareWebsiteToolStripMenuItem_Click);
            // 
            // youtubeChannelToolStripMenuItem
            // 
            this.youtubeChannelToolStripMenuItem.Image = global::EmptyFolderCleaner.Properties.Resources.youtube_32;
            this.youtubeChannelToolStripMenuItem.Name = "youtubeChannelToolStripMenuItem";
            resources.ApplyResources(this.youtubeChannelToolStripMenuItem, "youtubeChannelToolStripMenuItem");
            this.youtubeChannelToolStripMenuItem.Click += new System.EventHandler(this.youtubeChannelToolStripMenuItem_Click);
            // 
            // followUsOnTwitterToolStripMenuItem
            // 
            resources.ApplyResources(this.followUsOnTwitterToolStripMenuItem, "followUsOnTwitterToolStripMenuItem");
            this.followUsOnTwitterToolStripMenuItem.Name = "followUsOnTwitterToolStripMenuItem";
            this.followUsOnTwitterToolStripMenuItem.Click += new System.EventHandler(this.followUsOnTwitterToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // btnCheckAll
            // 
            resources.ApplyResources(this.btnCheckAll, "btnCheckAll");
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnUncheckAll
            // 
            resources.ApplyResources(this.btnUncheckAll, "btnUncheckAll");
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(247)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.LabelToolTip3);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.LabelToolTip2);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.LabelToolTip9);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.LabelToolTip7);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Name = "panel1";
            // 
            // LabelToolTip3
            // 
            resources.ApplyResources(this.LabelToolTip3, "LabelToolTip3");
            this.LabelToolTip3.Name = "LabelToolTip3";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::EmptyFolderCleaner.Properties.Resources.folder;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // LabelToolTip2
            // 
            resources.ApplyResources(this.LabelToolTip2, "LabelToolTip2");
            this.LabelToolTip2.Name = "LabelToolTip2";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::EmptyFolderCleaner.Properties.Resources._lock;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // LabelToolTip9
            // 
            resources.ApplyResources(this.LabelToolTip9, "LabelToolTip9");
            this.LabelToolTip9.Name = "LabelToolTip9";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::EmptyFolderCleaner.Properties.Resources.bullet_ball_glass_blue_16;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // LabelToolTip7
            // 
            resources.ApplyResources(this.LabelToolTip7, "LabelToolTip7");
            this.LabelToolTip7.Name = "LabelToolTip7";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EmptyFolderCleaner.Properties.Resources.bullet_ball_glass_green;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // bwAppDoEvents
            // 
            this.bwAppDoEvents.WorkerReportsProgress = true;
            this.bwAppDoEvents.WorkerSupportsCancellation = true;
            this.bwAppDoEvents.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAppDoEvents_DoWork);
            this.bwAppDoEvents.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAppDoEvents_ProgressChanged);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbScan,
            this.tsbDeleteEmpty,
            this.tsbStop});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbScan
            // 
            resources.ApplyResources(this.tsbScan, "tsbScan");
            this.tsbScan.Image = global::EmptyFolderCleaner.Properties.Resources.view1;
            this.tsbScan.Name = "tsbScan";
            this.tsbScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // tsbDeleteEmpty
            // 
            resources.ApplyResources(this.tsbDeleteEmpty, "tsbDeleteEmpty");
            this.tsbDeleteEmpty.Image = global::EmptyFolderCleaner.Properties.Resources.folder_delete;
            this.tsbDeleteEmpty.Name = "tsbDeleteEmpty";
            this.tsbDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
            // 
            // tsbStop
            // 
            resources.ApplyResources(this.tsbStop, "tsbStop");
            this.tsbStop.Image = global::EmptyFolderCleaner.Properties.Resources.media_stop;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // btnInvertSelection
            // 
            resources.ApplyResources(this.btnInvertSelection, "btnInvertSelection");
            this.btnInvertSelection.Name = "btnInvertSelection";
            this.btnInvertSelection.UseVisualStyleBackColor = true;
            this.btnInvertSelection.Click += new System.EventHandler(this.btnInvertSelection_Click);
            // 
            // btnCheckJunk
            // 
            resources.ApplyResources(this.btnCheckJunk, "btnCheckJunk");
            this.btnCheckJunk.Image = global::EmptyFolderCleaner.Properties.Resources.bullet_ball_glass_green;
            this.btnCheckJunk.Name = "btnCheckJunk";
            this.btnCheckJunk.UseVisualStyleBackColor = true;
            this.btnCheckJunk.Click += new System.EventHandler(this.btnCheckJunk_Click);
            // 
            // btnCheckEmpty
            // 
            resources.ApplyResources(this.btnCheckEmpty, "btnCheckEmpty");
            this.btnCheckEmpty.Image = global::EmptyFolderCleaner.Properties.Resources.bullet_ball_glass_blue_16;
            this.btnCheckEmpty.Name = "btnCheckEmpty";
            this.btnCheckEmpty.UseVisualStyleBackColor = true;
            this.btnCheckEmpty.Click += new System.EventHandler(this.btnCheckEmpty_Click);
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCheckJunk);
            this.Controls.Add(this.btnCheckEmpty);
            this.Controls.Add(this.btnInvertSelection);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.LabelToolTip1);
            this.Controls.Add(this.checkedExpTree1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.ShowInTaskbar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.frmMain_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.cmList.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.cmTreeView.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.cmsExcluded.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion       
    }
}
