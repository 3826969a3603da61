/*
 * Options dialog that loads SettingsHelper values into its controls on Load and writes them back
 * when OK is clicked. In between, each list box is edited in memory by its add, remove and clear
 * buttons, and no setting changes until btnOK_Click runs. The undo part fills cmbUndo with backups
 * whose files still exist, keeps lstUndoIndexes as the map from combo position to UndoFiles index,
 * and shows a backup's folders from its XML. It undoes a backup by running an external helper and
 * reading back a result file. frmOptions_Load must build that map before any selection or undo
 * handler indexes through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Xml;

namespace EmptyFolderCleaner
{
    public partial class frmOptions : CustomForm
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnAddProtected;
        private LabelToolTip LabelToolTip1;
        private ListBox lstProtected;
        private Button btnClearProtected;
        private Button btnRemoveProtected;
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBoxToolTip chkJunk0;
        private CheckBoxToolTip chkIgnoreHidden;
        private CheckBoxToolTip chkUnlockFolders;
        private CheckBoxToolTip chkProtect;
        private TabPage tabPage3;
        private LabelToolTip LabelToolTip2;
        private TextBox txtJunkFile;
        private Button btnRemoveJunk;
        private Button btnAddJunk;
        private ListBox lstJunk;
        private Button btnClearJunk;
        private LabelToolTip LabelToolTip3;
        private TextBox txtJunkFileRegex;
        private CheckBoxToolTip chkEmptySubs;
        private CheckBoxToolTip chkAdminDelete;
        private TabPage tabPage4;
        private LabelToolTip LabelToolTip4;
        private Button btnBrowse;
        private LabelToolTip LabelToolTip5;
        private TextBox txtIgnoreRegex;
        private LabelToolTip LabelToolTip6;
        private TextBox txtIgnore;
        private Button btnIgnoreRemove;
        private Button btnAddIgnore;
        private ListBox lstIgnoreDirs;
        private Button btnIgnoreClear;
        private TabPage tabPage5;
        private LabelToolTip LabelToolTip9;
        private LabelToolTip LabelToolTip7;
        private TextBox txtProtectedFileRegex;
        private LabelToolTip LabelToolTip8;
        private TextBox txtProtectedFile;
        private Button btnProtectedFileRemove;
        private Button btnAddProtectedFile;
        private ListBox lstProtectedFiles;
        private Button btnProtectedFilesClear;
        private LabelToolTip LabelToolTip10;
        private Button btnOK;
        private Button btnCancel;
        private TabPage tabPage6;
        private ComboBox cmbUndo;
        // The UndoFiles index of each cmbUndo entry.
        private List<int> lstUndoIndexes = new List<int>();
        private LabelToolTip LabelToolTip11;
        private Button btnUndo;
        private Button btnDeleteBackup;
        private LabelToolTip LabelToolTip12;
        /// <summary>
        /// Holds "Unlimited" (stored as MaxDepth -1), the digits 0 to 10 and a "&lt;Number&gt;"
        /// entry; the text can also hold a depth outside that list when one is loaded.
        /// </summary>
        private ComboBox cmbMaxDepth;
        private LabelToolTip LabelToolTip13;
        private RichTextBox txtBackup;
        private GroupBox groupBox2;
        /// <summary>
        /// Never written to settings: permanent deletion is what remains when neither
        /// rdDeleteRecycle nor rdBackup is checked.
        /// </summary>
        private RadioButton rdDeletePermanent;
        private RadioButton rdDeleteRecycle;
        private RadioButton rdBackup;

        public frmOptions()
        {
            InitializeComponent();
        }

        private void btnAddProtected_Click(object sender, EventArgs e)
        {
            // The comparison below is case-insensitive and ignores surrounding spaces, so the same
            // folder picked twice is added only once.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                for (var i = 0; i < lstProtected.Items.Count; i++)
                {
                    if (lstProtected.Items[i].ToString().ToLower().Trim() == folderBrowserDialog1.SelectedPath.ToLower().Trim())
                    {
                        return;
                    }
                }

                lstProtected.Items.Add(folderBrowserDialog1.SelectedPath);
            }
        }

        private void btnRemoveProtected_Click(object sender, EventArgs e)
        {
            // Removing an item also drops it from SelectedItems, so taking entry 0 each time
            // clears a multi-item selection (the list allows MultiExtended selection) without
            // index shifting.
            while (lstProtected.SelectedItems.Count > 0)
            {
                lstProtected.Items.Remove(lstProtected.SelectedItems[0]);
            }
        }

        private void btnClearProtected_Click(object sender, EventArgs e)
        {
            lstProtected.Items.Clear();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each list box is copied item by item into a new list, so SettingsHelper gets its own
            // lists rather than the controls' collections. Regex entries keep their "Regex : "
            // prefix.
            var lst = new List<string>();
            for (var i = 0; i < lstIgnoreDirs.Items.Count; i++)
            {
                lst.Add(lstIgnoreDirs.Items[i].ToString());
            }

            SettingsHelper.IgnoreDirectories = lst;

            lst = new List<string>();
            for (var i = 0; i < lstJunk.Items.Count; i++)
            {
                lst.Add(lstJunk.Items[i].ToString());
            }

            SettingsHelper.JunkFiles = lst;

            lst = new List<string>();
            for (var i = 0; i < lstProtected.Items.Count; i++)
            {
                lst.Add(lstProtected.Items[i].ToString());
            }

            SettingsHelper.ProtectedDirectories = lst;

            lst = new List<string>();
            for (var i = 0; i < lstProtectedFiles.Items.Count; i++)
            {
                lst.Add(lstProtectedFiles.Items[i].ToString());
            }

            SettingsHelper.ProtectedFiles = lst;

            SettingsHelper.DeleteAdmin = chkAdminDelete.Checked;
            // Only two flags are stored for the three radio buttons; frmOptions_Load rebuilds the
            // third choice from them.
            SettingsHelper.DeleteRecycle = rdDeleteRecycle.Checked;
            SettingsHelper.EmptySubs = chkEmptySubs.Checked;
            SettingsHelper.IgnoreHidden = chkIgnoreHidden.Checked;
            SettingsHelper.Junk0 = chkJunk0.Checked;
            SettingsHelper.Protect = chkProtect.Checked;
            SettingsHelper.Backup = rdBackup.Checked;

            // The text is compared with the translated word, so "Unlimited" in the current
            // language maps to -1. cmbMaxDepth_Validating rejects other non-numeric or negative
            // text when focus leaves the combo; for example "3" is stored as 3.
            if (cmbMaxDepth.Text.Trim() == TranslateHelper.Translate("Unlimited"))
            {
                SettingsHelper.MaxDepth = -1;
            }
            else
            {
                SettingsHelper.MaxDepth = int.Parse(cmbMaxDepth.Text);
            }


            // On a form shown with ShowDialog, setting DialogResult closes the dialog and returns
            // this value to the caller.
            DialogResult = DialogResult.OK;
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // The tab holding cmbUndo, btnUndo and btnDeleteBackup is taken off the tab control,
            // but its controls still exist and cmbUndo is still filled below.
            tabControl1.TabPages.Remove(tabPage6);
            for (var i = 0; i < SettingsHelper.IgnoreDirectories.Count; i++)
            {
                lstIgnoreDirs.Items.Add(SettingsHelper.IgnoreDirectories[i]);
            }

            for (var i = 0; i < SettingsHelper.JunkFiles.Count; i++)
            {
                lstJunk.Items.Add(SettingsHelper.JunkFiles[i]);
            }

            for (var i = 0; i < SettingsHelper.ProtectedDirectories.Count; i++)
            {
                lstProtected.Items.Add(SettingsHelper.ProtectedDirectories[i]);
            }

            for (var i = 0; i < SettingsHelper.ProtectedFiles.Count; i++)
            {
                lstProtectedFiles.Items.Add(SettingsHelper.ProtectedFiles[i]);
            }

            chkAdminDelete.Checked = SettingsHelper.DeleteAdmin;
            rdDeleteRecycle.Checked = SettingsHelper.DeleteRecycle;

            chkEmptySubs.Checked = SettingsHelper.EmptySubs;
            chkIgnoreHidden.Checked = SettingsHelper.IgnoreHidden;
            chkJunk0.Checked = SettingsHelper.Junk0;
            chkProtect.Checked = SettingsHelper.Protect;
            rdBackup.Checked = SettingsHelper.Backup;
            // Only backups whose zip and XML both still exist are listed. When some are skipped,
            // combo indices no longer line up with UndoFiles indices, so lstUndoIndexes keeps the
            // UndoFiles index of each entry.
            for (var i = 0; i < SettingsHelper.UndoFiles.Count; i++)
            {
                if (File.Exists(SettingsHelper.UndoFiles[i].ZipFile) && File.Exists(SettingsHelper.UndoFiles[i].XmlFile))
                {
                    cmbUndo.Items.Add(SettingsHelper.UndoFiles[i].Date);
                    lstUndoIndexes.Add(i);
                }
            }

            // Settings with neither recycle nor backup set mean permanent deletion, so that button
            // is checked to leave one choice shown.
            if (!rdBackup.Checked && !rdDeleteRecycle.Checked)
            {
                rdDeletePermanent.Checked = true;
            }

            // These items are added on every load after the settings, so index 0 is always
            // "Unlimited".
            cmbMaxDepth.Items.Add(TranslateHelper.Translate("Unlimited"));
            for (var i = 0; i <= 10; i++)
            {
                cmbMaxDepth.Items.Add(i.ToString());
            }

            cmbMaxDepth.Items.Add("<" + TranslateHelper.Translate("Number") + ">");
            cmbMaxDepth.SelectedIndex = 0;

            if (SettingsHelper.MaxDepth == -1)
            {
                cmbMaxDepth.SelectedIndex = 0;
            }
            else
            {
                // Setting Text rather than SelectedIndex lets a stored depth such as 25, which is
                // not in the list, still show.
                cmbMaxDepth.Text = SettingsHelper.MaxDepth.ToString();
            }
        }

        private void btnAddJunk_Click(object sender, EventArgs e)
        {
            // The text box and the regex box are handled on their own, so one click can add a
            // plain entry, a regex entry or both. The emptiness test trims, but the entry is
            // stored untrimmed, and no duplicate check is made.
            if (txtJunkFile.Text.Trim() != String.Empty)
            {
                lstJunk.Items.Add(txtJunkFile.Text);
                txtJunkFile.Text = "";
            }

            if (txtJunkFileRegex.Text.Trim() != String.Empty)
            {
                // The "Regex : " prefix is how a pattern entry is told apart from a plain name in
                // the saved list.
                lstJunk.Items.Add("Regex : " + txtJunkFileRegex.Text);
                txtJunkFileRegex.Text = "";
            }
        }

        /// <summary>
        /// Works like btnAddJunk_Click, for the ignored-directory list.
        /// </summary>
        private void btnAddIgnore_Click(object sender, EventArgs e)
        {
            if (txtIgnore.Text.Trim() != String.Empty)
            {
                lstIgnoreDirs.Items.Add(txtIgnore.Text);
                txtIgnore.Text = "";
            }

            if (txtIgnoreRegex.Text.Trim() != String.Empty)
            {
                lstIgnoreDirs.Items.Add("Regex : " + txtIgnoreRegex.Text);
                txtIgnoreRegex.Text = "";
            }
        }

        /// <summary>
        /// Works like btnAddJunk_Click, for the protected-file list.
        /// </summary>
        private void btnAddProtectedFile_Click(object sender, EventArgs e)
        {
            if (txtProtectedFile.Text.Trim() != String.Empty)
            {
                lstProtectedFiles.Items.Add(txtProtectedFile.Text);
                txtProtectedFile.Text = "";
            }

            if (txtProtectedFileRegex.Text.Trim() != String.Empty)
            {
                lstProtectedFiles.Items.Add("Regex : " + txtProtectedFileRegex.Text);
                txtProtectedFileRegex.Text = "";
            }
        }

        private void btnClearJunk_Click(object sender, EventArgs e)
        {
            lstJunk.Items.Clear();
        }

        private void btnRemoveJunk_Click(object sender, EventArgs e)
        {
            while (lstJunk.SelectedItems.Count > 0)
            {
                lstJunk.Items.Remove(lstJunk.SelectedItems[0]);
            }
        }

        private void btnIgnoreRemove_Click(object sender, EventArgs e)
        {
            while (lstIgnoreDirs.SelectedItems.Count > 0)
            {
                lstIgnoreDirs.Items.Remove(lstIgnoreDirs.SelectedItems[0]);
            }
        }

        private void btnIgnoreClear_Click(object sender, EventArgs e)
        {
            lstIgnoreDirs.Items.Clear();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                for (var i = 0; i < lstIgnoreDirs.Items.Count; i++)
                {
                    // Unlike btnAddProtected_Click, this comparison does not trim, so only case is
                    // ignored.
                    if (lstIgnoreDirs.Items[i].ToString().ToLower() == folderBrowserDialog1.SelectedPath.ToLower())
                    {
                        return;
                    }
                }

                lstIgnoreDirs.Items.Add(folderBrowserDialog1.SelectedPath);
            }
        }

        private void btnProtectedFileRemove_Click(object sender, EventArgs e)
        {
            while (lstProtectedFiles.SelectedItems.Count > 0)
            {
                lstProtectedFiles.Items.Remove(lstProtectedFiles.SelectedItems[0]);
            }
        }

        private void btnProtectedFilesClear_Click(object sender, EventArgs e)
        {
            lstProtectedFiles.Items.Clear();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbUndo.SelectedIndex < 0)
                {
                    Module.ShowMessage("Please select an Item to Undo !");
                    return;
                }

                // The finally block resets the cursor however this method exits, including when an
                // exception leaves it.
                this.Cursor = Cursors.WaitCursor;

                string errors = "";
                // i is a combo position; each UndoFiles lookup below goes through
                // lstUndoIndexes[i].
                var i = cmbUndo.SelectedIndex;
                // The helper process and this form exchange results through files in this folder:
                // the startup folder in portable mode, otherwise the user's temp folder.
                var tempFolder = Module.Portable ? Application.StartupPath : Path.GetTempPath();
                var arg = Module.Portable ? "Portable" : "";
                // Old result files are deleted first so the read after the helper exits cannot
                // pick up a previous run's errors.
                if (File.Exists(tempFolder + "\\temp-efc.txt"))
                {
                    File.Delete(tempFolder + "\\temp-efc.txt");
                }
                if (File.Exists(tempFolder + "\\temp-efc-progress.txt"))
                {
                    File.Delete(tempFolder + "\\temp-efc-progress.txt");
                }

                // A new GUID-named folder path is handed to the helper, so each undo gets a
                // distinct target.
                var newFolder = tempFolder + "\\" + Guid.NewGuid().ToString();
                var zipFile = SettingsHelper.UndoFiles[lstUndoIndexes[i]].ZipFile;
                // The XML path is rebuilt from the zip's file name inside BackupFolderPath rather
                // than taken from the XmlFile entry. For example, "D:\b\run1.zip" becomes
                // BackupFolderPath + "\run1.xml"; the last four characters are cut off whatever
                // they are.
                var xmlFile = Path.Combine(SettingsHelper.BackupFolderPath , Path.GetFileName(zipFile));
                xmlFile = xmlFile.Substring(0, xmlFile.Length - ".zip".Length);
                xmlFile = xmlFile + ".xml";

                using Process p = new Process();
                ProcessStartInfo psi = new ProcessStartInfo();
                p.StartInfo = psi;
                psi.FileName = Application.StartupPath + "\\DeleteEmptyFolders.exe";
                // Builds: Undo "zip" "xml" "folder", then "Portable" in portable mode. Each path
                // is wrapped in quotes so spaces survive.
                psi.Arguments = "Undo \"" + zipFile + "\" \"" + xmlFile + "\" \"" + newFolder + "\" " + arg;
                psi.UseShellExecute = true;
                // With UseShellExecute, the "runas" verb asks Windows to start the helper
                // elevated.
                psi.Verb = "runas";
                p.Start();
                // The UI thread waits here but pumps messages so the form keeps repainting while
                // the helper runs.
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }

                // An empty file means success; any text is treated as the error report. If the
                // helper wrote no file, ReadAllText throws and the exception leaves this method.
                errors = File.ReadAllText(tempFolder + "\\temp-efc.txt");

                if (errors == string.Empty)
                {
                    // Removes the backup from the settings list and entry i from the combo; the
                    // backups after it move down one place in the settings list.
                    var lst = SettingsHelper.UndoFiles;
                    // Setting the property again after RemoveAt stores the changed list in the
                    // settings.
                    lst.RemoveAt(lstUndoIndexes[i]);
                    SettingsHelper.UndoFiles = lst;

                    lstUndoIndexes.RemoveAt(i);
                    // For example, with lstUndoIndexes [0, 2, 3] and i = 1, UndoFiles[2] is
                    // removed; the map becomes [0, 3] and then [0, 2], matching the shifted
                    // UndoFiles.
                    for (var j = i; j < lstUndoIndexes.Count; j++) lstUndoIndexes[j]--;
                    cmbUndo.Items.RemoveAt(i);
                    cmbUndo.Text = "";

                    Module.ShowMessage("Undo Action completed successfully !");
                }
                else
                {
                    var frm = new frmMessage();
                    frm.lblMsg.Text = TranslateHelper.Translate("Undo Action completed with Errors !");
                    frm.txtMsg.Text = errors;
                    frm.ShowDialog();
                }
            }
            finally
            {
                this.Cursor = null;
            }
        }

        private void btnDeleteBackup_Click(object sender, EventArgs e)
        {
            if (SettingsHelper.UndoFiles.Count == 0)
            {
                Module.ShowMessage("No Backup Files to Delete !");
                return;
            }

            if (Module.ShowQuestionDialog("Are you sure you want to Delete Backup Files ?", TranslateHelper.Translate("Delete Backup Files ?")) ==
                DialogResult.Yes)
            {
                var errors = "";
                // Each backup's zip and XML are deleted in separate try blocks, so one failure
                // neither stops the other file nor the later backups. Each failure adds a line to
                // errors.
                for (var i = 0; i < SettingsHelper.UndoFiles.Count; i++)
                {
                    try
                    {
                        if (File.Exists(SettingsHelper.UndoFiles[i].ZipFile))
                        {
                            File.Delete(SettingsHelper.UndoFiles[i].ZipFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        errors += TranslateHelper.Translate("Could not Delete File") + " : " + SettingsHelper.UndoFiles[i].ZipFile + " - " +
                                  ex.Message + "\r\n";
                    }

                    try
                    {
                        if (File.Exists(SettingsHelper.UndoFiles[i].XmlFile))
                        {
                            File.Delete(SettingsHelper.UndoFiles[i].XmlFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        errors += TranslateHelper.Translate("Could not Delete File") + " : " + SettingsHelper.UndoFiles[i].XmlFile + " - " +
                                  ex.Message + "\r\n";
                    }
                }

                // The settings list is cleared only when every delete succeeded. After any error
                // all entries stay, including those whose files were removed.
                if (errors == string.Empty)
                {
                    Module.ShowMessage("Operation completed successfully !");
                    SettingsHelper.UndoFiles = new List<UndoFile>();
                }
                else
                {
                    var frm = new frmMessage();
                    frm.lblMsg.Text = TranslateHelper.Translate("Operation completed with Errors !");
                    frm.txtMsg.Text = errors;
                    frm.ShowDialog();
                }
            }
        }

        private void cmbMaxDepth_Validating(object sender, CancelEventArgs e)
        {
            // Accepts the translated "Unlimited" or a non-negative integer such as "0" or "12".
            // Anything else, including the "<Number>" entry, shows a message and cancels, which
            // keeps focus in the combo.
            if (cmbMaxDepth.Text.Trim() != TranslateHelper.Translate("Unlimited"))
            {
                int number;
                if (!int.TryParse(cmbMaxDepth.Text, out number) || number < 0)
                {
                    Module.ShowMessage("Please insert a valid Number as Maximum Directory Scan Depth !");
                    e.Cancel = true;
                }
            }
        }

        private void chkEmptySubs_CheckedChanged(object sender, EventArgs e)
        {
            var chk = (CheckBoxToolTip) sender;
            // The warning is shown only when the box is unchecked; checking it shows nothing.
            if (chk.Checked == false)
            {
                Module.ShowMessage("Warning : It is advised to consider only Folders with Empty or Junk Subfolders as Empty in order to avoid deleting important Folders !");
            }
        }

        private void cmbUndo_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtBackup.Text = "";
            // Clearing or removing the selection raises this event with -1, leaving the text box
            // empty.
            if (cmbUndo.SelectedIndex == -1)return;
            var doc = new XmlDocument();
            // With no resolver, loading the XML does not fetch external entities or DTDs.
            doc.XmlResolver = null;
            doc.Load( SettingsHelper.UndoFiles[lstUndoIndexes[cmbUndo.SelectedIndex]].XmlFile );
            // "//Folder" matches Folder elements at any depth, and each one's text becomes one
            // line of the read-only box.
            var nodes = doc.SelectNodes("//Folder");
            foreach (XmlNode node in nodes)
            {
                txtBackup.Text += node.InnerText + "\r\n";
            }
        }
    }
}
