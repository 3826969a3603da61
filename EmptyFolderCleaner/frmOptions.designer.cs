namespace EmptyFolderCleaner
{
    partial class frmOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdDeletePermanent = new System.Windows.Forms.RadioButton();
            this.rdDeleteRecycle = new System.Windows.Forms.RadioButton();
            this.rdBackup = new System.Windows.Forms.RadioButton();
            this.LabelToolTip12 = new EmptyFolderCleaner.LabelToolTip();
            this.cmbMaxDepth = new System.Windows.Forms.ComboBox();
            this.chkAdminDelete = new EmptyFolderCleaner.CheckBoxToolTip();
            this.chkEmptySubs = new EmptyFolderCleaner.CheckBoxToolTip();
            this.chkUnlockFolders = new EmptyFolderCleaner.CheckBoxToolTip();
            this.chkJunk0 = new EmptyFolderCleaner.CheckBoxToolTip();
            this.chkIgnoreHidden = new EmptyFolderCleaner.CheckBoxToolTip();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.LabelToolTip10 = new EmptyFolderCleaner.LabelToolTip();
            this.LabelToolTip3 = new EmptyFolderCleaner.LabelToolTip();
            this.txtJunkFileRegex = new System.Windows.Forms.TextBox();
            this.LabelToolTip2 = new EmptyFolderCleaner.LabelToolTip();
            this.txtJunkFile = new System.Windows.Forms.TextBox();
            this.btnRemoveJunk = new System.Windows.Forms.Button();
            this.btnAddJunk = new System.Windows.Forms.Button();
            this.lstJunk = new System.Windows.Forms.ListBox();
            this.btnClearJunk = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.LabelToolTip5 = new EmptyFolderCleaner.LabelToolTip();
            this.txtIgnoreRegex = new System.Windows.Forms.TextBox();
            this.LabelToolTip6 = new EmptyFolderCleaner.LabelToolTip();
            this.txtIgnore = new System.Windows.Forms.TextBox();
            this.btnIgnoreRemove = new System.Windows.Forms.Button();
            this.btnAddIgnore = new System.Windows.Forms.Button();
            this.lstIgnoreDirs = new System.Windows.Forms.ListBox();
            this.btnIgnoreClear = new System.Windows.Forms.Button();
            this.LabelToolTip4 = new EmptyFolderCleaner.LabelToolTip();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkProtect = new EmptyFolderCleaner.CheckBoxToolTip();
            this.btnRemoveProtected = new System.Windows.Forms.Button();
            this.btnAddProtected = new System.Windows.Forms.Button();
            this.LabelToolTip1 = new EmptyFolderCleaner.LabelToolTip();
            this.lstProtected = new System.Windows.Forms.ListBox();
            this.btnClearProtected = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.LabelToolTip9 = new EmptyFolderCleaner.LabelToolTip();
            this.LabelToolTip7 = new EmptyFolderCleaner.LabelToolTip();
            this.txtProtectedFileRegex = new System.Windows.Forms.TextBox();
            this.LabelToolTip8 = new EmptyFolderCleaner.LabelToolTip();
            this.txtProtectedFile = new System.Windows.Forms.TextBox();
            this.btnProtectedFileRemove = new System.Windows.Forms.Button();
            this.btnAddProtectedFile = new System.Windows.Forms.Button();
            this.lstProtectedFiles = new System.Windows.Forms.ListBox();
            this.btnProtectedFilesClear = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.LabelToolTip13 = new EmptyFolderCleaner.LabelToolTip();
            this.txtBackup = new System.Windows.Forms.RichTextBox();
            this.btnDeleteBackup = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.cmbUndo = new System.Windows.Forms.ComboBox();
            this.LabelToolTip11 = new EmptyFolderCleaner.LabelToolTip();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.LabelToolTip12);
            this.tabPage1.Controls.Add(this.cmbMaxDepth);
            this.tabPage1.Controls.Add(this.chkAdminDelete);
            this.tabPage1.Controls.Add(this.chkEmptySubs);
            this.tabPage1.Controls.Add(this.chkUnlockFolders);
            this.tabPage1.Controls.Add(this.chkJunk0);
            this.tabPage1.Controls.Add(this.chkIgnoreHidden);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdDeletePermanent);
            this.groupBox2.Controls.Add(this.rdDeleteRecycle);
            this.groupBox2.Controls.Add(this.rdBackup);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdDeletePermanent
            // 
            resources.ApplyResources(this.rdDeletePermanent, "rdDeletePermanent");
            this.rdDeletePermanent.Name = "rdDeletePermanent";
            this.rdDeletePermanent.TabStop = true;
            this.rdDeletePermanent.UseVisualStyleBackColor = true;
            // 
            // rdDeleteRecycle
            // 
            resources.ApplyResources(this.rdDeleteRecycle, "rdDeleteRecycle");
            this.rdDeleteRecycle.Name = "rdDeleteRecycle";
            this.rdDeleteRecycle.TabStop = true;
            this.rdDeleteRecycle.UseVisualStyleBackColor = true;
            // 
            // rdBackup
            // 
            resources.ApplyResources(this.rdBackup, "rdBackup");
            this.rdBackup.Name = "rdBackup";
            this.rdBackup.TabStop = true;
            this.rdBackup.UseVisualStyleBackColor = true;
            // 
            // LabelToolTip12
            // 
            resources.ApplyResources(this.LabelToolTip12, "LabelToolTip12");
            this.LabelToolTip12.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip12.Name = "LabelToolTip12";
            // 
            // cmbMaxDepth
            // 
            resources.ApplyResources(this.cmbMaxDepth, "cmbMaxDepth");
            this.cmbMaxDepth.FormattingEnabled = true;
            this.cmbMaxDepth.Name = "cmbMaxDepth";
            this.cmbMaxDepth.Validating += new System.ComponentModel.CancelEventHandler(this.cmbMaxDepth_Validating);
            // 
            // chkAdminDelete
            // 
            resources.ApplyResources(this.chkAdminDelete, "chkAdminDelete");
            this.chkAdminDelete.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAdminDelete.Name = "chkAdminDelete";
            this.chkAdminDelete.UseVisualStyleBackColor = true;
            // 
            // chkEmptySubs
            // 
            resources.ApplyResources(this.chkEmptySubs, "chkEmptySubs");
            this.chkEmptySubs.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkEmptySubs.Name = "chkEmptySubs";
            this.chkEmptySubs.UseVisualStyleBackColor = true;
            this.chkEmptySubs.CheckedChanged += new System.EventHandler(this.chkEmptySubs_CheckedChanged);
            // 
            // chkUnlockFolders
            // 
            resources.ApplyResources(this.chkUnlockFolders, "chkUnlockFolders");
            this.chkUnlockFolders.Name = "chkUnlockFolders";
            this.chkUnlockFolders.UseVisualStyleBackColor = true;
            // 
            // chkJunk0
            // 
            resources.ApplyResources(this.chkJunk0, "chkJunk0");
            this.chkJunk0.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkJunk0.Name = "chkJunk0";
            this.chkJunk0.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreHidden
            // 
            resources.ApplyResources(this.chkIgnoreHidden, "chkIgnoreHidden");
            this.chkIgnoreHidden.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkIgnoreHidden.Name = "chkIgnoreHidden";
            this.chkIgnoreHidden.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.LabelToolTip10);
            this.tabPage3.Controls.Add(this.LabelToolTip3);
            this.tabPage3.Controls.Add(this.txtJunkFileRegex);
            this.tabPage3.Controls.Add(this.LabelToolTip2);
            this.tabPage3.Controls.Add(this.txtJunkFile);
            this.tabPage3.Controls.Add(this.btnRemoveJunk);
            this.tabPage3.Controls.Add(this.btnAddJunk);
            this.tabPage3.Controls.Add(this.lstJunk);
            this.tabPage3.Controls.Add(this.btnClearJunk);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // LabelToolTip10
            // 
            resources.ApplyResources(this.LabelToolTip10, "LabelToolTip10");
            this.LabelToolTip10.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip10.Name = "LabelToolTip10";
            // 
            // LabelToolTip3
            // 
            resources.ApplyResources(this.LabelToolTip3, "LabelToolTip3");
            this.LabelToolTip3.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip3.Name = "LabelToolTip3";
            // 
            // txtJunkFileRegex
            // 
            resources.ApplyResources(this.txtJunkFileRegex, "txtJunkFileRegex");
            this.txtJunkFileRegex.Name = "txtJunkFileRegex";
            // 
            // LabelToolTip2
            // 
            resources.ApplyResources(this.LabelToolTip2, "LabelToolTip2");
            this.LabelToolTip2.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip2.Name = "LabelToolTip2";
            // 
            // txtJunkFile
            // 
            resources.ApplyResources(this.txtJunkFile, "txtJunkFile");
            this.txtJunkFile.Name = "txtJunkFile";
            // 
            // btnRemoveJunk
            // 
            resources.ApplyResources(this.btnRemoveJunk, "btnRemoveJunk");
            this.btnRemoveJunk.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            this.btnRemoveJunk.Name = "btnRemoveJunk";
            this.btnRemoveJunk.UseVisualStyleBackColor = true;
            this.btnRemoveJunk.Click += new System.EventHandler(this.btnRemoveJunk_Click);
            // 
            // btnAddJunk
            // 
            resources.ApplyResources(this.btnAddJunk, "btnAddJunk");
            this.btnAddJunk.Image = global::EmptyFolderCleaner.Properties.Resources.add;
            this.btnAddJunk.Name = "btnAddJunk";
            this.btnAddJunk.UseVisualStyleBackColor = true;
            this.btnAddJunk.Click += new System.EventHandler(this.btnAddJunk_Click);
            // 
            // lstJunk
            // 
            resources.ApplyResources(this.lstJunk, "lstJunk");
            this.lstJunk.FormattingEnabled = true;
            this.lstJunk.Name = "lstJunk";
            this.lstJunk.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // btnClearJunk
            // 
            resources.ApplyResources(this.btnClearJunk, "btnClearJunk");
            this.btnClearJunk.Image = global::EmptyFolderCleaner.Properties.Resources.brush3;
            this.btnClearJunk.Name = "btnClearJunk";
            this.btnClearJunk.UseVisualStyleBackColor = true;
            this.btnClearJunk.Click += new System.EventHandler(this.btnClearJunk_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnBrowse);
            this.tabPage4.Controls.Add(this.LabelToolTip5);
            this.tabPage4.Controls.Add(this.txtIgnoreRegex);
            this.tabPage4.Controls.Add(this.LabelToolTip6);
            this.tabPage4.Controls.Add(this.txtIgnore);
            this.tabPage4.Controls.Add(this.btnIgnoreRemove);
            this.tabPage4.Controls.Add(this.btnAddIgnore);
            this.tabPage4.Controls.Add(this.lstIgnoreDirs);
            this.tabPage4.Controls.Add(this.btnIgnoreClear);
            this.tabPage4.Controls.Add(this.LabelToolTip4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Image = global::EmptyFolderCleaner.Properties.Resources.folder;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // LabelToolTip5
            // 
            resources.ApplyResources(this.LabelToolTip5, "LabelToolTip5");
            this.LabelToolTip5.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip5.Name = "LabelToolTip5";
            // 
            // txtIgnoreRegex
            // 
            resources.ApplyResources(this.txtIgnoreRegex, "txtIgnoreRegex");
            this.txtIgnoreRegex.Name = "txtIgnoreRegex";
            // 
            // LabelToolTip6
            // 
            resources.ApplyResources(this.LabelToolTip6, "LabelToolTip6");
            this.LabelToolTip6.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip6.Name = "LabelToolTip6";
            // 
            // txtIgnore
            // 
            resources.ApplyResources(this.txtIgnore, "txtIgnore");
            this.txtIgnore.Name = "txtIgnore";
            // 
            // btnIgnoreRemove
            // 
            resources.ApplyResources(this.btnIgnoreRemove, "btnIgnoreRemove");
            this.btnIgnoreRemove.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            this.btnIgnoreRemove.Name = "btnIgnoreRemove";
            this.btnIgnoreRemove.UseVisualStyleBackColor = true;
            this.btnIgnoreRemove.Click += new System.EventHandler(this.btnIgnoreRemove_Click);
            // 
            // btnAddIgnore
            // 
            resources.ApplyResources(this.btnAddIgnore, "btnAddIgnore");
            this.btnAddIgnore.Image = global::EmptyFolderCleaner.Properties.Resources.add;
            this.btnAddIgnore.Name = "btnAddIgnore";
            this.btnAddIgnore.UseVisualStyleBackColor = true;
            this.btnAddIgnore.Click += new System.EventHandler(this.btnAddIgnore_Click);
            // 
            // lstIgnoreDirs
            // 
            resources.ApplyResources(this.lstIgnoreDirs, "lstIgnoreDirs");
            this.lstIgnoreDirs.FormattingEnabled = true;
            this.lstIgnoreDirs.Name = "lstIgnoreDirs";
            this.lstIgnoreDirs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // btnIgnoreClear
            // 
            resources.ApplyResources(this.btnIgnoreClear, "btnIgnoreClear");
            this.btnIgnoreClear.Image = global::EmptyFolderCleaner.Properties.Resources.brush3;
            this.btnIgnoreClear.Name = "btnIgnoreClear";
            this.btnIgnoreClear.UseVisualStyleBackColor = true;
            this.btnIgnoreClear.Click += new System.EventHandler(this.btnIgnoreClear_Click);
            // 
            // LabelToolTip4
            // 
            resources.ApplyResources(this.LabelToolTip4, "LabelToolTip4");
            this.LabelToolTip4.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip4.Name = "LabelToolTip4";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkProtect);
            this.tabPage2.Controls.Add(this.btnRemoveProtected);
            this.tabPage2.Controls.Add(this.btnAddProtected);
            this.tabPage2.Controls.Add(this.LabelToolTip1);
            this.tabPage2.Controls.Add(this.lstProtected);
            this.tabPage2.Controls.Add(this.btnClearProtected);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkProtect
            // 
            resources.ApplyResources(this.chkProtect, "chkProtect");
            this.chkProtect.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkProtect.Name = "chkProtect";
            this.chkProtect.UseVisualStyleBackColor = true;
            // 
            // btnRemoveProtected
            // 
            resources.ApplyResources(this.btnRemoveProtected, "btnRemoveProtected");
            this.btnRemoveProtected.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            this.btnRemoveProtected.Name = "btnRemoveProtected";
            this.btnRemoveProtected.UseVisualStyleBackColor = true;
            this.btnRemoveProtected.Click += new System.EventHandler(this.btnRemoveProtected_Click);
            // 
            // btnAddProtected
            // 
            resources.ApplyResources(this.btnAddProtected, "btnAddProtected");
            this.btnAddProtected.Image = global::EmptyFolderCleaner.Properties.Resources.add;
            this.btnAddProtected.Name = "btnAddProtected";
            this.btnAddProtected.UseVisualStyleBackColor = true;
            this.btnAddProtected.Click += new System.EventHandler(this.btnAddProtected_Click);
            // 
            // LabelToolTip1
            // 
            resources.ApplyResources(this.LabelToolTip1, "LabelToolTip1");
            this.LabelToolTip1.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip1.Name = "LabelToolTip1";
            // 
            // lstProtected
            // 
            resources.ApplyResources(this.lstProtected, "lstProtected");
            this.lstProtected.FormattingEnabled = true;
            this.lstProtected.Name = "lstProtected";
            this.lstProtected.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // btnClearProtected
            // 
            resources.ApplyResources(this.btnClearProtected, "btnClearProtected");
            this.btnClearProtected.Image = global::EmptyFolderCleaner.Properties.Resources.brush3;
            this.btnClearProtected.Name = "btnClearProtected";
            this.btnClearProtected.UseVisualStyleBackColor = true;
            this.btnClearProtected.Click += new System.EventHandler(this.btnClearProtected_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.LabelToolTip9);
            this.tabPage5.Controls.Add(this.LabelToolTip7);
            this.tabPage5.Controls.Add(this.txtProtectedFileRegex);
            this.tabPage5.Controls.Add(this.LabelToolTip8);
            this.tabPage5.Controls.Add(this.txtProtectedFile);
            this.tabPage5.Controls.Add(this.btnProtectedFileRemove);
            this.tabPage5.Controls.Add(this.btnAddProtectedFile);
            this.tabPage5.Controls.Add(this.lstProtectedFiles);
            this.tabPage5.Controls.Add(this.btnProtectedFilesClear);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // LabelToolTip9
            // 
            resources.ApplyResources(this.LabelToolTip9, "LabelToolTip9");
            this.LabelToolTip9.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip9.Name = "LabelToolTip9";
            // 
            // LabelToolTip7
            // 
            resources.ApplyResources(this.LabelToolTip7, "LabelToolTip7");
            this.LabelToolTip7.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip7.Name = "LabelToolTip7";
            // 
            // txtProtectedFileRegex
            // 
            resources.ApplyResources(this.txtProtectedFileRegex, "txtProtectedFileRegex");
            this.txtProtectedFileRegex.Name = "txtProtectedFileRegex";
            // 
            // LabelToolTip8
            // 
            resources.ApplyResources(this.LabelToolTip8, "LabelToolTip8");
            this.LabelToolTip8.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip8.Name = "LabelToolTip8";
            // 
            // txtProtectedFile
            // 
            resources.ApplyResources(this.txtProtectedFile, "txtProtectedFile");
            this.txtProtectedFile.Name = "txtProtectedFile";
            // 
            // btnProtectedFileRemove
            // 
            resources.ApplyResources(this.btnProtectedFileRemove, "btnProtectedFileRemove");
            this.btnProtectedFileRemove.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            this.btnProtectedFileRemove.Name = "btnProtectedFileRemove";
            this.btnProtectedFileRemove.UseVisualStyleBackColor = true;
            this.btnProtectedFileRemove.Click += new System.EventHandler(this.btnProtectedFileRemove_Click);
            // 
            // btnAddProtectedFile
            // 
            resources.ApplyResources(this.btnAddProtectedFile, "btnAddProtectedFile");
            this.btnAddProtectedFile.Image = global::EmptyFolderCleaner.Properties.Resources.add;
            this.btnAddProtectedFile.Name = "btnAddProtectedFile";
            this.btnAddProtectedFile.UseVisualStyleBackColor = true;
            this.btnAddProtectedFile.Click += new System.EventHandler(this.btnAddProtectedFile_Click);
            // 
            // lstProtectedFiles
            // 
            resources.ApplyResources(this.lstProtectedFiles, "lstProtectedFiles");
            this.lstProtectedFiles.FormattingEnabled = true;
            this.lstProtectedFiles.Name = "lstProtectedFiles";
            this.lstProtectedFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // btnProtectedFilesClear
            // 
            resources.ApplyResources(this.btnProtectedFilesClear, "btnProtectedFilesClear");
            this.btnProtectedFilesClear.Image = global::EmptyFolderCleaner.Properties.Resources.brush3;
            this.btnProtectedFilesClear.Name = "btnProtectedFilesClear";
            this.btnProtectedFilesClear.UseVisualStyleBackColor = true;
            this.btnProtectedFilesClear.Click += new System.EventHandler(this.btnProtectedFilesClear_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.LabelToolTip13);
            this.tabPage6.Controls.Add(this.txtBackup);
            this.tabPage6.Controls.Add(this.btnDeleteBackup);
            this.tabPage6.Controls.Add(this.btnUndo);
            this.tabPage6.Controls.Add(this.cmbUndo);
            this.tabPage6.Controls.Add(this.LabelToolTip11);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // LabelToolTip13
            // 
            resources.ApplyResources(this.LabelToolTip13, "LabelToolTip13");
            this.LabelToolTip13.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip13.Name = "LabelToolTip13";
            // 
            // txtBackup
            // 
            this.txtBackup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.txtBackup, "txtBackup");
            this.txtBackup.Name = "txtBackup";
            this.txtBackup.ReadOnly = true;
            // 
            // btnDeleteBackup
            // 
            resources.ApplyResources(this.btnDeleteBackup, "btnDeleteBackup");
            this.btnDeleteBackup.Image = global::EmptyFolderCleaner.Properties.Resources.delete;
            this.btnDeleteBackup.Name = "btnDeleteBackup";
            this.btnDeleteBackup.UseVisualStyleBackColor = true;
            this.btnDeleteBackup.Click += new System.EventHandler(this.btnDeleteBackup_Click);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Image = global::EmptyFolderCleaner.Properties.Resources.undo;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // cmbUndo
            // 
            this.cmbUndo.FormattingEnabled = true;
            resources.ApplyResources(this.cmbUndo, "cmbUndo");
            this.cmbUndo.Name = "cmbUndo";
            this.cmbUndo.SelectedIndexChanged += new System.EventHandler(this.cmbUndo_SelectedIndexChanged);
            // 
            // LabelToolTip11
            // 
            resources.ApplyResources(this.LabelToolTip11, "LabelToolTip11");
            this.LabelToolTip11.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelToolTip11.Name = "LabelToolTip11";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Image = global::EmptyFolderCleaner.Properties.Resources.check;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Image = global::EmptyFolderCleaner.Properties.Resources.exit;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmOptions";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
