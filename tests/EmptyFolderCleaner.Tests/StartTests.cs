/*
 * Runs the built EmptyFolderCleaner.exe as a child process with installer-style arguments, then
 * checks what it leaves behind in the registry and on disk. Each child gets XDG_CONFIG_HOME set to
 * App.Home.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace EmptyFolderCleaner.Tests
{
    /// <summary>
    /// EmptyFolderCleaner.exe started with the arguments a user or the installer gives it.
    /// </summary>
    public class StartTests
    {
        static Process Start(string dir, string args)
        {
            // UseShellExecute must be false, or the environment variable set below is not applied
            // to the child.
            var psi = new ProcessStartInfo(Path.Combine(dir, "EmptyFolderCleaner.exe"), args) { UseShellExecute = false };
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = App.Home;
            return Process.Start(psi);
        }

        [Fact]
        public void InitAppRegistersTheFolderContextMenuEntry()
        {
            using (var p = Start(App.Out, "-initapp")) { Assert.True(p.WaitForExit(60000)); }
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey("Directory\\shell\\EmptyFolderCleaner\\command"))
            {
                // Expects the quoted exe path followed by a quoted %1, which the shell replaces
                // with the clicked folder's path.
                Assert.Equal("\"" + Path.Combine(App.Out, "EmptyFolderCleaner.exe") + "\" \"%1\"", command.GetValue(""));
            }
        }

        [Fact]
        public void UninstallInPortableModeRemovesTheSettingsBesideTheExe()
        {
            App.Reset();
            string dir = Path.Combine(App.Home, "portable-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Runs from a fresh uniquely named copy, so App.Out's own files stay untouched.
            foreach (string f in Directory.GetFiles(App.Out)) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            using (var p = Start(dir, "/uninstall PORTABLE"))
            {
                // Waits until settings.xml disappears or the process exits, whichever happens
                // first.
                App.Pump(() => !File.Exists(Path.Combine(dir, "settings.xml")) || p.HasExited);
                if (!p.HasExited) p.Kill();
            }
            Assert.False(File.Exists(Path.Combine(dir, "settings.xml")));
            // The portable uninstall must not delete the settings file at App.SettingsFile.
            Assert.True(File.Exists(App.SettingsFile));
        }
    }
}
