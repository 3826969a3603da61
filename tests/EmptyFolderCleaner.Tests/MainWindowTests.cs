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
        frmMain form;

        public MainWindowTests()
        {
            App.Reset();
        }

        public void Dispose()
        {
            if (form != null) form.Dispose();
        }

        /// <summary>Opens the window on the given folders, which it scans at once.</summary>
        frmMain Open(params string[] dirs)
        {
            Module.InitialDirectories = new List<string>(dirs);
            form = new frmMain();
            form.Show();
            WaitScan();
            return form;
        }

        void WaitScan()
        {
            App.Pump(() => !App.Get<bool>(form, "ScanStarted") && App.Get<ToolStripButton>(form, "tsbScan").Enabled);
        }

        static string[] Listed(ListView lv)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text) + ":" + i.ImageKey).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ScanListsEmptyAndJunkFolders()
        {
            var root = Dirs.Make("empty", "junk", "full/sub");
            File.WriteAllText(Path.Combine(root, "junk/Thumbs.db"), "x");
            File.WriteAllText(Path.Combine(root, "full/a.txt"), "x");
            Open(root);
            Assert.Equal(new[] { "empty:empty", "junk:trash", "sub:empty" }, Listed(form.lvDir));
            Assert.Equal(1, form.tvDir.Nodes.Count);
            Assert.Contains("Empty Found : 2 - Junk Found : 1", App.Get<ToolStripStatusLabel>(form, "tslScanning").Text);
        }
    }
}
