/*
 * Each test runs DeleteEmptyFolders.exe on a folder tree built just for it and then checks which
 * folders remain and what the helper wrote to temp-efc.txt in the temp folder. Dirs makes the tree
 * under a unique temp folder and writes the list file: one absolute path per line, and a line's
 * position is its index. Extra arguments pick the mode: Recycle, Backup plus a target, or Undo
 * plus a zip, a map and a work folder. Parallel test runs are turned off for the assembly, which
 * matters because every run writes the same result file.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EmptyFolderCleaner.Tests
{
    /// <summary>
    /// Runs DeleteEmptyFolders.exe as the main window does, on folders made for each test.
    /// </summary>
    public class HelperTests
    {
        /// <summary>
        /// Waits for the helper to exit before reading the result file, so the text is complete;
        /// Run therefore only suits runs that end by themselves.
        /// </summary>
        static string Run(string args)
        {
            var psi = new ProcessStartInfo(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DeleteEmptyFolders.exe"), args);
            psi.UseShellExecute = false;
            using (var p = Process.Start(psi)) { p.WaitForExit(); }
            return File.ReadAllText(Path.Combine(Path.GetTempPath(), "temp-efc.txt"));
        }

        [Fact]
        public void DeletesEachListedFolder()
        {
            var root = Dirs.Make("a", "b");
            var list = Dirs.List(root, "a", "b");
            // The list path is quoted so a temp path with spaces still reaches the helper as one
            // argument.
            string result = Run("\"" + list + "\"");
            Assert.False(Directory.Exists(Path.Combine(root, "a")));
            // With two listed folders the tests expect the count 2 between the bars, and the
            // deleted indexes 0 and 1, counted from zero.
            Assert.Contains("|||2|||", result);
            Assert.Contains("Deleted Folders :0,1,", result);
        }

        [Fact]
        public void RecycleRemovesTheFolder()
        {
            var root = Dirs.Make("a");
            string result = Run("\"" + Dirs.List(root, "a") + "\" Recycle");
            Assert.False(Directory.Exists(Path.Combine(root, "a")));
            Assert.Contains("|||1|||", result);
        }

        [Fact]
        public void BackupZipsTheFoldersAndUndoPutsThemBack()
        {
            var root = Dirs.Make("a/x", "b");
            File.WriteAllText(Path.Combine(root, "a/x/f.txt"), "data");
            var bk = Path.Combine(root, "bk");
            // After a backup the listed folders are gone and the target itself is not left as a
            // folder; only target plus ".zip" is kept.
            Run("\"" + Dirs.List(root, "a", "b") + "\" Backup \"" + bk + "\"");
            Assert.False(Directory.Exists(Path.Combine(root, "a")));
            Assert.False(Directory.Exists(bk));
            Assert.True(File.Exists(bk + ".zip"));

            var map = Path.Combine(root, "map.xml");
            // The map ties each index in the zip back to the folder's original path.
            File.WriteAllText(map, "<Folders><Folder Index=\"0\">" + Path.Combine(root, "a") + "</Folder><Folder Index=\"1\">" + Path.Combine(root, "b") + "</Folder></Folders>");
            var tmp = Path.Combine(root, "tmp");
            string result = Run("Undo \"" + bk + ".zip\" \"" + map + "\" \"" + tmp + "\"");
            Assert.Equal("", result);
            Assert.Equal("data", File.ReadAllText(Path.Combine(root, "a/x/f.txt")));
            Assert.True(Directory.Exists(Path.Combine(root, "b")));
            Assert.False(File.Exists(bk + ".zip") || File.Exists(map) || Directory.Exists(tmp));
        }

        [Fact]
        public void AFolderThatCannotGoIsReportedAndTheOthersStillGo()
        {
            // The backup place of line 1 is taken, so that move fails.
            var root = Dirs.Make("a", "b", "bk/1/taken");
            string result = Run("\"" + Dirs.List(root, "a", "b") + "\" Backup \"" + Path.Combine(root, "bk") + "\"");
            Assert.False(Directory.Exists(Path.Combine(root, "a")));
            Assert.True(Directory.Exists(Path.Combine(root, "b")));
            // A folder that fails is reported first, as its path followed by " - ", and its index
            // is left out of the deleted list.
            Assert.StartsWith(Path.Combine(root, "b") + " - ", result);
            Assert.Contains("|||1|||", result);
            Assert.Contains("Deleted Folders :0," + System.Environment.NewLine, result);
        }

        [Fact]
        public void AFailedUndoLeavesItsInputs()
        {
            var root = Dirs.Make("a/x", "bk");
            var bk = Path.Combine(root, "bk");
            Run("\"" + Dirs.List(root, "a") + "\" Backup \"" + bk + "\"");
            // Recreating a subfolder under the backed-up folder makes its original place exist
            // again, so the restore cannot move there.
            Directory.CreateDirectory(Path.Combine(root, "a/taken"));
            var map = Path.Combine(root, "map.xml");
            File.WriteAllText(map, "<Folders><Folder Index=\"0\">" + Path.Combine(root, "a") + "</Folder></Folders>");
            string result = Run("Undo \"" + bk + ".zip\" \"" + map + "\" \"" + Path.Combine(root, "tmp") + "\"");
            Assert.StartsWith("Error could not Move to Directory : " + Path.Combine(root, "a"), result);
            Assert.True(File.Exists(bk + ".zip") && File.Exists(map) && Directory.Exists(Path.Combine(root, "tmp")));
        }

        [Fact]
        public void AResultFileThatCannotBeOpenedEndsTheRunWithoutACrash()
        {
            // A folder named temp-efc.txt in a private temp folder keeps the helper from creating
            // its result file there.
            var root = Dirs.Make("a", "tmp/temp-efc.txt");
            var psi = new ProcessStartInfo(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DeleteEmptyFolders.exe"), "\"" + Dirs.List(root, "a") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            // On Unix the temp path comes from TMPDIR, so this points only the helper at the
            // blocked folder.
            psi.EnvironmentVariables["TMPDIR"] = Path.Combine(root, "tmp");
            using (var p = Process.Start(psi))
            {
                // Standard error is read to the end before waiting, so a full pipe cannot keep the
                // helper from exiting.
                Assert.DoesNotContain("Exception", p.StandardError.ReadToEnd());
                p.WaitForExit();
            }
        }
    }

    static class Dirs
    {
        public static string Make(params string[] names)
        {
            // A new GUID per call keeps every test's tree apart from earlier runs.
            var root = Path.Combine(Path.GetTempPath(), "efc-test-" + System.Guid.NewGuid().ToString("N"));
            foreach (var n in names) Directory.CreateDirectory(Path.Combine(root, n));
            return root;
        }

        public static string List(string root, params string[] names)
        {
            var list = Path.Combine(root, "list.txt");
            var lines = new string[names.Length];
            for (int i = 0; i < names.Length; i++) lines[i] = Path.Combine(root, names[i]);
            File.WriteAllLines(list, lines);
            return list;
        }
    }
}
