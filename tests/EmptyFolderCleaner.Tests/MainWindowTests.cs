/*
 * Drives frmMain the way a user would and checks what it shows and stores. Each test builds a
 * folder tree with Dirs.Make and sets settings or starting folders. It then opens the window,
 * which scans those folders, calls private handlers through App.Call and reads private controls
 * through App.Get. Assertions cover the listed folders, the tree nodes, the message texts gathered
 * by App.Answer and the settings file. App.Reset runs before each test so every test starts from
 * the same state. Results in lvDir are read only after Open or WaitScan, because the list is
 * complete only once WaitScan's condition holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EmptyFolderCleaner.Tests
{
    /// <summary>
    /// The main window's jobs, run through frmMain as the program runs it.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The window under test. Open and some tests assign it again, and Dispose releases only
        /// the window it holds last, so tests that reopen dispose the previous window themselves
        /// first.
        /// </summary>
        frmMain form;

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs once before each test.
        /// </summary>
        public MainWindowTests()
        {
            App.Reset();
        }

        public void Dispose()
        {
            // Tests that only open frmOptions never set form, so it can still be null here.
            if (form != null) form.Dispose();
        }

        /// <summary>Opens the window on the given folders, which it scans at once.</summary>
        frmMain Open(params string[] dirs)
        {
            // Set before frmMain is built because the new window scans these folders at once. With
            // no arguments the list is empty and the window opens without scanning anything.
            Module.InitialDirectories = new List<string>(dirs);
            form = new frmMain();
            form.Show();
            WaitScan();
            return form;
        }

        void WaitScan()
        {
            // Returns once the private ScanStarted flag is false and tsbScan is enabled again.
            // Tests call it after Open and after each btnScan_Click, before reading the lists.
            App.Pump(() => !App.Get<bool>(form, "ScanStarted") && App.Get<ToolStripButton>(form, "tsbScan").Enabled);
        }

        static string[] Listed(ListView lv)
        {
            // Turns each item into "name:imagekey", so a folder root + "/junk" with image key
            // trash gives "junk:trash". Sorting makes the comparison independent of the order the
            // scan found folders in.
            return lv.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text) + ":" + i.ImageKey).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ScanListsEmptyAndJunkFolders()
        {
            // full/sub is empty, so sub is listed, but full holds a.txt and is not. junk holds
            // only Thumbs.db and is listed as trash. The root contains full, so it is not listed
            // either.
            var root = Dirs.Make("empty", "junk", "full/sub");
            File.WriteAllText(Path.Combine(root, "junk/Thumbs.db"), "x");
            File.WriteAllText(Path.Combine(root, "full/a.txt"), "x");
            Open(root);
            Assert.Equal(new[] { "empty:empty", "junk:trash", "sub:empty" }, Listed(form.lvDir));
            Assert.Single(form.tvDir.Nodes);
            // Two empty folders, empty and sub, plus one junk folder give these counts.
            Assert.Contains("Empty Found : 2 - Junk Found : 1", App.Get<ToolStripStatusLabel>(form, "tslScanning").Text);
        }
    
        [Fact]
        public void ScanErrorsAreShownAndTheOtherFoldersStillListed()
        {
            var root = Dirs.Make("empty");
            // keep.txt makes the root itself non-empty, so only its empty subfolder should appear.
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            // seen collects the text of each message box, which is answered with OK.
            var seen = App.Answer(DialogResult.OK);
            // The second folder does not exist, so its scan fails.
            Open(root, root + "/missing");
            Assert.Equal(new[] { "empty:empty" }, Listed(form.lvDir));
            // Single also proves that exactly one error message appeared.
            Assert.Contains("Error while Scanning Folder : " + root + "/missing", seen.Single());
        }

        [Fact]
        public void EscapeCancelsTheScan()
        {
            // Each of the 300 chains d/a/b holds only empty folders, so a full scan would list all
            // 900 folders. Fewer than 900 shows the scan stopped early.
            var root = Dirs.Make(Enumerable.Range(0, 300).Select(i => "d" + i + "/a/b").ToArray());
            // Opens with no folders so that the scan starts from the button, after root is added
            // both to the start list and to the tree's checked folders.
            Open();
            Module.InitialDirectories.Add(root);
            App.Get<ExpTreeLib.CheckedExpTree>(form, "checkedExpTree1").InitialCheckedDirectories.Add(root);
            App.Call(form, "btnScan_Click", null, null);
            // Escape is sent straight after the scan starts, while it is still running.
            App.Call(form, "frmMain_KeyDown", null, new KeyEventArgs(Keys.Escape));
            WaitScan();
            Assert.Equal("Cancelled", App.Get<ToolStripStatusLabel>(form, "tslEsc").Text);
            Assert.True(form.lvDir.Items.Count < 900);
        }

        [Fact]
        public void FoldersCheckedInTheTreeAreScannedWithoutTheUncheckedOnes()
        {
            // Checking a and unchecking a/skip should leave a/empty as the only result. b is never
            // checked, and a/skip/empty lies under the unchecked folder.
            var root = Dirs.Make("a/empty", "a/skip/empty", "b/empty");
            Open();
            var tree = App.Get<ExpTreeLib.CheckedExpTree>(form, "checkedExpTree1");
            // Checking the parent of root lets the tree build nodes down to it.
            tree.InitialCheckedDirectories.Add(Path.GetDirectoryName(root));
            tree.RefreshTree(null);
            TreeView tv = App.Get<TreeView>(tree, "tree");
            TreeNode node = tv.Nodes[0];
            // The path is split into its names, and each node is expanded before its child is
            // looked up by name. RemoveEmptyEntries drops the empty name before the leading
            // separator, and the walk ends on the node for a/skip.
            foreach (string part in (root + "/a/skip").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                node = node.Nodes[part];
            }
            // Cleared so that only the two checks made below decide what is scanned.
            tree.InitialCheckedDirectories.Clear();
            Check(tv, node.Parent, true);
            Check(tv, node, false);
            App.Call(form, "btnScan_Click", null, null);
            WaitScan();
            // Only a is recorded as checked. The unchecked a/skip is not in this list.
            Assert.Equal(new[] { root + "/a" }, tree.CheckedDirectories);
            Assert.Equal(new[] { "empty:empty" }, Listed(form.lvDir));
            Assert.Equal(root + "/a/empty", form.lvDir.Items[0].Text);
        }

        /// <summary>
        /// Setting Checked is followed by OnAfterCheck with ByMouse, so the tree handles the change
        /// as a user's click.
        /// </summary>
        static void Check(TreeView tv, TreeNode node, bool check)
        {
            node.Checked = check;
            App.Call(tv, "OnAfterCheck", new TreeViewEventArgs(node, TreeViewAction.ByMouse));
        }

        [Fact]
        public void FoldersFromTheCommandLineADroppedFolderAndAnEnteredListAreScanned()
        {
            var root = Dirs.Make("one/empty", "two/empty", "three/empty");
            // "portable" and the missing folder none are passed along with one real folder. Only
            // the existing folder ends up in the start list.
            ArgsParser.ParseArgs(new[] { root + "/one", "portable", root + "/none" });
            Assert.Equal(new[] { root + "/one" }, Module.InitialDirectories);
            form = new frmMain();
            form.Show();
            WaitScan();
            // one holds only an empty folder, so both one and one/empty are listed.
            Assert.Equal(new[] { "empty:empty", "one:empty" }, Listed(form.lvDir));

            // The drop carries a folder and a file path, and only the folder is added to the start
            // list.
            var data = new DataObject(DataFormats.FileDrop, new[] { root + "/two", root + "/two/empty/none.txt" });
            App.Call(form, "frmMain_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            EnterDirectoryList(f =>
            {
                // The line naming the missing folder none is left out of the start list, just as
                // on the command line.
                App.Get<TextBox>(f, "txtLines").Text = root + "/three\n" + root + "/none";
                App.Call(f, "btnOK_Click", null, null);
            });
            App.Call(form, "btnScan_Click", null, null);
            WaitScan();
            Assert.Equal(new[] { root + "/one", root + "/two", root + "/three" }, Module.InitialDirectories);
            // Three starting folders, each listed with its empty subfolder, give 6 items.
            Assert.Equal(6, form.lvDir.Items.Count);

            // Closed by its window's button, the entry window adds nothing, not even the lines entered before.
            Module.InitialDirectories.Remove(root + "/three");
            EnterDirectoryList(f => f.Close());
            Assert.Equal(new[] { root + "/one", root + "/two" }, Module.InitialDirectories);
        }

        void EnterDirectoryList(Action<frmMultipleFiles> act)
        {
            // A Windows Forms timer ticks on the UI thread while the menu handler below has not
            // returned. It finds the visible frmMultipleFiles and runs act on it, and stopping the
            // timer first makes act run only once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmMultipleFiles>().FirstOrDefault(w => w.Visible);
                if (f == null) return;
                timer.Stop();
                act(f);
            };
            timer.Start();
            // Called after the timer starts so that the tick can reach the window this handler
            // opens.
            App.Call(form, "enterDirectoryListToolStripMenuItem_Click", null, null);
        }
    
        static string[] Checked(ListView lv)
        {
            // Names of the checked items, sorted so order does not matter.
            return lv.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => Path.GetFileName(i.Text)).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void CheckButtonsActOnTheListAndTreeAndOnlyOnTheFilteredItems()
        {
            // keep.txt keeps the root out of the list. one and two are empty and junk holds only
            // Thumbs.db.
            var root = Dirs.Make("one", "two", "junk");
            File.WriteAllText(Path.Combine(root, "junk/Thumbs.db"), "x");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            // Every folder found is checked after a scan.
            Assert.Equal(new[] { "junk", "one", "two" }, Checked(form.lvDir));
            App.Call(form, "btnUncheckAll_Click", null, null);
            Assert.Empty(Checked(form.lvDir));
            App.Call(form, "btnCheckJunk_Click", null, null);
            Assert.Equal(new[] { "junk" }, Checked(form.lvDir));
            // Each list item's Tag is its tree node, and Check Junk checks that node too.
            Assert.True(((TreeNode)form.lvDir.Items.Cast<ListViewItem>().Single(i => i.Checked).Tag).Checked);
            // Check Empty adds one and two to the checked junk, so all three are checked and
            // inverting leaves none.
            App.Call(form, "btnCheckEmpty_Click", null, null);
            App.Call(form, "btnInvertSelection_Click", null, null);
            Assert.Empty(Checked(form.lvDir));

            var filter = App.Get<ComboBox>(form, "txtFilter");
            // The wildcard *two matches only the folder two.
            filter.Text = "*two";
            App.Call(form, "txtFilter_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "two" }, form.lvDirFilter.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text)));
            // Check All checks two, inverting unchecks it and Check Empty checks it again. one and
            // junk lie outside the filter and stay unchecked, so only two is checked in both
            // lists.
            App.Call(form, "btnCheckAll_Click", null, null);
            App.Call(form, "btnInvertSelection_Click", null, null);
            App.Call(form, "btnCheckEmpty_Click", null, null);
            Assert.Equal(new[] { "two" }, Checked(form.lvDir));
            Assert.Equal(new[] { "two" }, Checked(form.lvDirFilter));
        }

        [Fact]
        public void FiltersShowMatchingFoldersAndAreKeptAsRecentFilters()
        {
            var root = Dirs.Make("alpha", "beta", "gamma");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            var regex = App.Get<ComboBox>(form, "txtFilterRegex");
            // Keeps the two folders whose paths end in alpha or gamma.
            regex.Text = "(alpha|gamma)$";
            App.Call(form, "txtFilterRegex_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "alpha:empty", "gamma:empty" }, Listed(form.lvDirFilter));
            // A filter swaps the main list for the filtered one.
            Assert.True(form.lvDirFilter.Visible && !form.lvDir.Visible);
            ((TreeNode)form.lvDir.Items.Cast<ListViewItem>().Single(i => i.Text.EndsWith("alpha")).Tag).Checked = false;
            Assert.Equal(new[] { "gamma" }, Checked(form.lvDirFilter));
            // Each kept filter is stored followed by "|||".
            Assert.Equal("(alpha|gamma)$|||", SettingsHelper.FiltersRegex);

            var seen = App.Answer(DialogResult.OK);
            // An unbalanced parenthesis is not a valid regular expression, so an error message is
            // shown.
            regex.Text = "(";
            App.Call(form, "txtFilterRegex_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Contains("Invalid regular expression !", seen.Single());

            var filter = App.Get<ComboBox>(form, "txtFilter");
            // Upper-case BET still finds beta.
            filter.Text = "BET";
            App.Call(form, "txtFilter_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "beta:empty" }, Listed(form.lvDirFilter));
            filter.Text = "?lph?";
            App.Call(form, "txtFilter_KeyDown", null, new KeyEventArgs(Keys.Return));
            // The newest filter comes first in the drop-down.
            Assert.Equal(new[] { "?lph?", "BET" }, filter.Items.Cast<string>());
            // Choosing an earlier filter from the list applies it again.
            filter.SelectedIndex = 1;
            Assert.Equal(new[] { "beta:empty" }, Listed(form.lvDirFilter));
            Assert.Contains("<Filters>BET|||?lph?|||</Filters>", File.ReadAllText(App.SettingsFile));

            // Deleting the filter brings the main list back.
            App.Call(form, "btnDeleteFilter_Click", null, null);
            Assert.True(form.lvDir.Visible && !form.lvDirFilter.Visible);
        }

        [Fact]
        public void ContextMenusExcludeIncludeAndProtect()
        {
            var root = Dirs.Make("a", "b");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            var lvExcluded = App.Get<ListView>(form, "lvExcluded");
            // Only the first item is selected, so only that folder is excluded.
            form.lvDir.Items[0].Selected = true;
            string first = form.lvDir.Items[0].Text;
            App.Call(form, "excludeToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { first }, lvExcluded.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.DoesNotContain(first, form.lvDir.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The excluded folder also leaves the tree, leaving one child under the root.
            Assert.Single(form.tvDir.Nodes[0].Nodes);

            App.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            lvExcluded.Items[0].Selected = true;
            // Explore hands the folder to the desktop's opener, which Debian's Mono finds but never runs.
            Exception x = Record.Exception(() => App.Call(form, "cmiExcludedExplore_Click", null, null));
            // The assertion passes when Explore raises nothing, or when the error carried by
            // App.Call is a Win32Exception.
            Assert.True(x == null || x.InnerException is System.ComponentModel.Win32Exception, x?.InnerException.Message);
            // Including the folder again puts it back in both the list and the tree.
            App.Call(form, "includeToolStripMenuItem_Click", null, null);
            Assert.Empty(lvExcluded.Items);
            Assert.Equal(2, form.lvDir.Items.Count);
            Assert.Equal(2, form.tvDir.Nodes[0].Nodes.Count);

            App.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            // Selects only the first item, so only that folder is protected.
            foreach (ListViewItem item in form.lvDir.Items) item.Selected = item.Index == 0;
            App.Call(form, "addToProtectedFoldersToolStripMenuItem_Click", null, null);
            Assert.Equal("protected", form.lvDir.Items[0].ImageKey);
            // Protected from the tree, the folder is no longer collected for deletion either.
            form.tvDir.SelectedNode = (TreeNode)form.lvDir.Items[1].Tag;
            App.Call(form, "cmiProtectedTv_Click", null, null);
            Assert.Equal("protected", form.lvDir.Items[1].ImageKey);
            // Assigning the property to itself runs its setter before the settings file is read
            // below.
            SettingsHelper.ProtectedDirectories = SettingsHelper.ProtectedDirectories;
            Assert.Contains("<ProtectedDirectory>" + form.lvDir.Items[0].Text + "</ProtectedDirectory>", File.ReadAllText(App.SettingsFile));
        }
    
        [Fact]
        public void AFolderExcludedFromTheFilterComesBackLinkedToTheTree()
        {
            var root = Dirs.Make("a", "b");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            // The text /a matches only folder a, so the filtered list holds a single item.
            App.Get<ComboBox>(form, "txtFilter").Text = "/a";
            App.Call(form, "txtFilter_KeyDown", null, new KeyEventArgs(Keys.Return));
            // Waits until lvDirFilter has its handle before an item in it is selected.
            App.Pump(() => form.lvDirFilter.IsHandleCreated);
            form.lvDirFilter.Items.Cast<ListViewItem>().Single().Selected = true;
            App.Call(form, "excludeToolStripMenuItem_Click", null, null);
            var tabs = App.Get<TabControl>(form, "tabControl1");
            tabs.SelectedIndex = 2;
            App.Get<ListView>(form, "lvExcluded").Items[0].Selected = true;
            App.Call(form, "includeToolStripMenuItem_Click", null, null);
            tabs.SelectedIndex = 0;
            App.Call(form, "btnUncheckAll_Click", null, null);
            // Both folders end up checked, so the item that came back from the exclusion is still
            // tied to its tree node.
            App.Call(form, "btnCheckAll_Click", null, null);
            Assert.Equal(new[] { "a", "b" }, Checked(form.lvDir));
        }
    
        /// <summary>Scans a folder with two empty folders and a kept one, unchecks one, deletes.</summary>
        string DeleteChecked(out List<string> seen, params DialogResult[] answers)
        {
            // gone and stays are empty, and full holds a file, which keeps the root out of the
            // list.
            var root = Dirs.Make("gone", "stays", "full");
            File.WriteAllText(Path.Combine(root, "full/a.txt"), "x");
            Open(root);
            form.lvDir.Items.Cast<ListViewItem>().Single(i => i.Text.EndsWith("stays")).Checked = false;
            // The completion message appears only when the caller supplies an answer for it.
            Properties.Settings.Default.ShowOperationCompletedMsg = answers.Length > 0;
            // The first answer, Yes, confirms the deletion, and the caller's answers follow in
            // order.
            seen = App.Answer(new[] { DialogResult.Yes }.Concat(answers).ToArray());
            App.Call(form, "btnDeleteEmpty_Click", null, null);
            Assert.False(Directory.Exists(Path.Combine(root, "gone")));
            Assert.True(Directory.Exists(Path.Combine(root, "stays")));
            // Only the unchecked folder is left, both in the list and in the tree.
            Assert.Equal(new[] { "stays:empty" }, Listed(form.lvDir));
            Assert.Equal(new[] { "stays" }, form.tvDir.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            return root;
        }

        [Fact]
        public void DeleteRemovesTheCheckedFoldersAfterConfirmation()
        {
            List<string> seen;
            DeleteChecked(out seen, DialogResult.OK);
            Assert.Contains("Warning : Irreversible damages", seen[0]);
            // seen[0] is the confirmation and seen[1] the completion message. 1 / 1 means one
            // folder deleted out of the one checked.
            Assert.Contains("Operation completed successfully !\r\n\r\nEmpty Folders Deleted : 1 / 1", seen[1]);
        }

        [Fact]
        public void DeleteToTheRecycleBin()
        {
            SettingsHelper.DeleteRecycle = true;
            List<string> seen;
            // No answers are passed, so the only message is the confirmation answered Yes.
            DeleteChecked(out seen);
        }

        [Fact]
        public void DeleteWithBackupWritesAZipAndAnUndoEntry()
        {
            SettingsHelper.Backup = true;
            List<string> seen;
            var root = DeleteChecked(out seen);
            // One deletion with backup leaves exactly one undo entry.
            UndoFile undo = SettingsHelper.UndoFiles.Single();
            Assert.True(File.Exists(undo.ZipFile));
            Assert.Contains(root + "/gone", File.ReadAllText(undo.XmlFile));
            Assert.Contains("ZipFile=\"" + undo.ZipFile + "\"", File.ReadAllText(App.SettingsFile));
        }

        [Fact]
        public void AFolderThatCannotBeDeletedStaysListedAndTheErrorIsShown()
        {
            var root = Dirs.Make("B_ok", "a_fail", "c_ok");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            // Under MONO_IOMAP a backslash in a name reads as a folder separator, so the helper cannot remove this file.
            System.Diagnostics.Process.Start("touch", "'" + root + "/a_fail/x\\y'").WaitForExit();
            // Yes confirms the deletion, and OK closes the error message, which lands at seen[1].
            var seen = App.Answer(DialogResult.Yes, DialogResult.OK);
            App.Call(form, "btnDeleteEmpty_Click", null, null);
            // The two other folders are removed and only a_fail remains on disk.
            Assert.Equal(new[] { "a_fail" }, Directory.GetDirectories(root).Select(Path.GetFileName));
            Assert.Equal(new[] { "a_fail:empty" }, Listed(form.lvDir));
            Assert.Equal(new[] { "a_fail" }, form.tvDir.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("Error could not Delete the following Folders !", seen[1]);
        }

        [Fact]
        public void NoFolderIsDeletedWhenTheConfirmationIsAnsweredNo()
        {
            var root = Dirs.Make("empty");
            File.WriteAllText(Path.Combine(root, "a.txt"), "x");
            Open(root);
            // Answering No should leave every folder in place.
            App.Answer(DialogResult.No);
            App.Call(form, "btnDeleteEmpty_Click", null, null);
            Assert.True(Directory.Exists(Path.Combine(root, "empty")));
        }
    
        [Fact]
        public void OptionsAreSavedOnOkAndUsedByTheNextScan()
        {
            // skipme is ignored by skip*. junk0 holds only a .tmp file, keepfile holds a protected
            // *.me file and deep/a/b goes below the depth limit. zero holds an empty file that
            // stops counting as junk once chkJunk0 is off, and x.txt keeps the root out of the
            // list.
            var root = Dirs.Make("skipme/empty", "junk0", "keepfile", "deep/a/b", "plain", "zero");
            File.WriteAllText(Path.Combine(root, "junk0/log.tmp"), "data");
            File.WriteAllText(Path.Combine(root, "keepfile/keep.me"), "");
            File.WriteAllText(Path.Combine(root, "zero/a.txt"), "");
            File.WriteAllText(Path.Combine(root, "x.txt"), "x");
            var options = new frmOptions();
            options.Show();
            App.Get<TextBox>(options, "txtIgnore").Text = "skip*";
            App.Call(options, "btnAddIgnore_Click", null, null);
            App.Get<TextBox>(options, "txtJunkFileRegex").Text = ".*\\.tmp";
            App.Call(options, "btnAddJunk_Click", null, null);
            App.Get<TextBox>(options, "txtProtectedFile").Text = "*.me";
            App.Call(options, "btnAddProtectedFile_Click", null, null);
            App.Get<ComboBox>(options, "cmbMaxDepth").Text = "2";
            App.Get<RadioButton>(options, "rdDeleteRecycle").Checked = true;
            App.Get<CheckBoxToolTip>(options, "chkJunk0").Checked = false;
            App.Call(options, "btnOK_Click", null, null);
            options.Dispose();

            string xml = File.ReadAllText(App.SettingsFile);
            Assert.Contains("<IgnoreDirectory>skip*</IgnoreDirectory>", xml);
            // An entry added as a regular expression is stored with the "Regex : " prefix.
            Assert.Contains("<JunkFile>Regex : .*\\.tmp</JunkFile>", xml);
            Assert.Contains("<ProtectedFile>*.me</ProtectedFile>", xml);
            Assert.Contains("<MaxDepth>2</MaxDepth>", xml);
            Assert.Contains("<DeleteRecycle>True</DeleteRecycle>", xml);
            Assert.Contains("<Junk0>False</Junk0>", xml);

            Open(root);
            // Under the saved options only junk0, as junk, and plain are found.
            Assert.Equal(new[] { "junk0:trash", "plain:empty" }, Listed(form.lvDir));
        }

        [Fact]
        public void OptionsAreNotSavedOnCancel()
        {
            // A copy of the settings file, which must be unchanged after Cancel.
            string before = File.ReadAllText(App.SettingsFile);
            var options = new frmOptions();
            options.Show();
            App.Get<TextBox>(options, "txtIgnore").Text = "skip*";
            App.Call(options, "btnAddIgnore_Click", null, null);
            App.Get<CheckBoxToolTip>(options, "chkIgnoreHidden").Checked = true;
            App.Call(options, "btnCancel_Click", null, null);
            Assert.Equal(DialogResult.Cancel, options.DialogResult);
            options.Dispose();
            Assert.Equal(before, File.ReadAllText(App.SettingsFile));
        }

        [Fact]
        public void ScanLeavesOutProtectedIgnoredAndHiddenFolders()
        {
            // prot is protected, so it is left out while its empty inner folder is still listed.
            // .hidden is hidden, ignored matches ign.*, zero holds only an empty log file and sys
            // is plain.
            var root = Dirs.Make("prot/inner", ".hidden", "ignored/x", "zero", "sys");
            File.WriteAllText(Path.Combine(root, "zero/empty.log"), "");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            SettingsHelper.ProtectedDirectories = new List<string> { root + "/prot" };
            SettingsHelper.IgnoreDirectories = new List<string> { "Regex : ign.*" };
            SettingsHelper.IgnoreHidden = true;
            Open(root);
            // zero holds only a zero-byte file and is listed as junk.
            Assert.Equal(new[] { "inner:empty", "sys:empty", "zero:trash" }, Listed(form.lvDir));
        }

        [Fact]
        public void WithoutTheEmptySubfoldersRuleAFolderWithEmptyAndFullSubfoldersIsEmpty()
        {
            // mixed holds one empty and one full folder, and keep.txt keeps the root out of the
            // list.
            var root = Dirs.Make("mixed/empty", "mixed/full");
            File.WriteAllText(Path.Combine(root, "mixed/full/a.txt"), "x");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            Assert.Equal(new[] { "empty:empty" }, Listed(form.lvDir));
            // With the default settings, mixed is only marked in the tree with the emptysubs image
            // and is not listed.
            Assert.Equal("emptysubs", form.tvDir.Nodes[0].Nodes[0].ImageKey);
            // Disposed here because Open replaces the field and Dispose would only release the new
            // window.
            form.Dispose();
            SettingsHelper.EmptySubs = false;
            Open(root);
            Assert.Equal(new[] { "empty:empty", "mixed:empty" }, Listed(form.lvDir));
        }
    
        [Fact]
        public void ScanListIsSavedAndOpensAgain()
        {
            var root = Dirs.Make("one/empty", "one/left/empty", "two/empty");
            File.WriteAllText(Path.Combine(root, "two/keep.txt"), "x");
            Open(root + "/one");
            var tree = App.Get<ExpTreeLib.CheckedExpTree>(form, "checkedExpTree1");
            // Two folders in the tree set up the other two sections of the saved list.
            tree.CheckedDirectories.Add(root + "/two");
            tree.ExplicitNotCheckedSubDirectories.Add(root + "/one/left");
            var list = Path.Combine(root, "scan list.txt");
            // Sets the path the next file dialog returns.
            App.ChooseFile(list);
            App.Call(form, "saveScanListToTextFileToolStripMenuItem_Click", null, null);
            // The list has three headed sections: starting folders, checked folders and excluded
            // folders.
            Assert.Equal(new[] { "### INITIAL DIRECTORIES ###", root + "/one", "### DIRECTORIES ###", root + "/two", "### EXCLUDE DIRECTORIES ###", root + "/one/left" },
                File.ReadAllLines(list));

            form.Dispose();
            Open();
            App.ChooseFile(list);
            App.Call(form, "openScanListTextFileToolStripMenuItem_Click", null, null);
            App.Call(form, "btnScan_Click", null, null);
            WaitScan();
            // Loading the list restores all three sections, so one/left/empty stays out of the
            // scan.
            Assert.Equal(new[] { root + "/one/empty", root + "/two/empty" }, form.lvDir.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
        }

        [Fact]
        public void EmptyAndJunkFoldersAreSavedToTextFiles()
        {
            var root = Dirs.Make("empty", "junk");
            File.WriteAllText(Path.Combine(root, "junk/Thumbs.db"), "x");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            App.Get<TabControl>(form, "tabControl1").SelectedIndex = 0;
            // Each save handler writes one full folder path per line.
            App.ChooseFile(root + "/empty.txt");
            App.Call(form, "saveEmptyFoldersToTextFileToolStripMenuItem_Click", null, null);
            App.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
            App.ChooseFile(root + "/junk.txt");
            App.Call(form, "saveJunkForlderToTextFileToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { root + "/empty" }, File.ReadAllLines(root + "/empty.txt"));
            Assert.Equal(new[] { root + "/junk" }, File.ReadAllLines(root + "/junk.txt"));
        }

        [Fact]
        public void TheTitleSaysTrialAndTheBuyMenuStaysAndAfterAboutTheScanStillReadsTheTree()
        {
            var root = Dirs.Make("empty");
            File.WriteAllText(Path.Combine(root, "keep.txt"), "x");
            Open(root);
            Assert.Equal("", frmAbout.LDT);
            // The title ends with the trial notice.
            Assert.EndsWith(" - TRIAL VERSION - UNLICENSED - PLEASE BUY !", form.Text);
            Assert.True(App.Get<ToolStripMenuItem>(form, "buyToolStripMenuItem").Visible);

            App.Get<ToolStripMenuItem>(form, "showOperationCompletedMessageToolStripMenuItem").Checked = true;
            // The first OK closes the About window's message, and the second closes the completion
            // message checked at seen[1].
            var seen = App.Answer(DialogResult.OK, DialogResult.OK);
            App.Call(form, "aboutToolStripMenuItem_Click", null, null);
            App.Call(form, "btnScan_Click", null, null);
            WaitScan();
            Assert.Contains("Operation completed successfully !", seen[1]);
            Assert.Equal(new[] { "empty:empty" }, Listed(form.lvDir));
        }

        [Fact]
        public void PositionAndSizeComeBackOnTheNextStart()
        {
            Open();
            form.Bounds = new System.Drawing.Rectangle(30, 40, 800, 600);
            // Saves the window bounds, followed by two flags, into PositionSize.
            App.Call(form, "SavePostionAndSize");
            Assert.Equal("30,40,800,600,False,False", SettingsHelper.PositionSize);
            form.Dispose();
            Open();
            Assert.Equal(new System.Drawing.Rectangle(30, 40, 800, 600), form.Bounds);
        }

        [Fact]
        public void ChoosingALanguageStoresItAndRebuildsTheWindow()
        {
            // Sets up the registry values that the language code reads and writes.
            RegistryHelper.FixRegistry();
            frmLanguage.SetLanguages();
            Open();
            var oldTree = form.tvDir;
            // Each language menu item carries its culture name in Tag.
            var item = App.Get<ToolStripMenuItem>(form, "languages1ToolStripMenuItem").DropDownItems.Cast<ToolStripMenuItem>().First(i => (string)i.Tag == "de-DE");
            item.PerformClick();
            Assert.Equal("de-DE", RegistryHelper.GetKeyValue("Language"));
            Assert.Equal("de-DE", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            // A new tvDir instance shows that the window's controls were rebuilt.
            Assert.NotSame(oldTree, form.tvDir);
            // Across all three language menus, only the chosen language is checked.
            Assert.Equal(new[] { "de-DE" }, new[] { "languages1ToolStripMenuItem", "languages2ToolStripMenuItem", "languages3ToolStripMenuItem" }
                .SelectMany(m => App.Get<ToolStripMenuItem>(form, m).DropDownItems.Cast<ToolStripMenuItem>()).Where(i => i.Checked).Select(i => (string)i.Tag));
            // Switches back to en-US so later tests read English texts.
            RegistryHelper.SetKeyValue("Language", "en-US");
            Program.SetLanguage();
        }
    }
}
