using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmptyFolderCleaner.Tests
{
    /// <summary>
    /// Sets the program up as its start does, with settings.xml in a folder of the tests' own, the
    /// helper where the main window looks for it, and the opener stand-in recording to a file.
    /// </summary>
    static class App
    {
        public static readonly string Out = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "efc-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Opened = Path.Combine(Home, "opened.txt");
        public static string SettingsFile { get { return Path.Combine(Home, "Empty Folder Cleaner belbenex", "settings.xml"); } }

        static App()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            Environment.SetEnvironmentVariable("MONO_PATH", Out);
            Environment.SetEnvironmentVariable("EFC_OPENED", Opened);
            // The main window starts the helper from its own folder, which here is the test host's.
            File.Copy(Path.Combine(Out, "DeleteEmptyFolders.exe"), Path.Combine(Application.StartupPath, "DeleteEmptyFolders.exe"), true);
            Properties.Settings.Default.CheckWeek = false;
        }

        /// <summary>
        /// A fresh settings.xml, loaded, with no value cached from an earlier test.
        /// </summary>
        public static void Reset()
        {
            File.Copy(Path.Combine(Out, "settings.xml"), SettingsFile, true);
            foreach (FieldInfo f in typeof(SettingsHelper).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                f.SetValue(null, f.FieldType == typeof(int) ? (object)(f.Name == "_MaxDepth" ? -2 : -1) : null);
            }
            SettingsHelper.Initialize();
            Module.InitialDirectories = new List<string>();
            Properties.Settings.Default.ShowOperationCompletedMsg = false;
            File.Delete(Opened);
        }

        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Answers the next modal windows (message boxes or dialogs), one result each, and keeps
        /// the text each showed.
        /// </summary>
        public static List<string> Answer(params DialogResult[] results)
        {
            var seen = new List<string>();
            var answered = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && !answered.Contains(f))
                    {
                        answered.Add(f);
                        seen.Add(f.Text + "\n" + Texts(f));
                        f.DialogResult = results[seen.Count - 1];
                        if (seen.Count == results.Length) timer.Stop();
                        return;
                    }
                }
            };
            timer.Start();
            return seen;
        }

        /// <summary>
        /// Fills the file name into the next file dialog and presses its Open or Save button.
        /// </summary>
        public static void ChooseFile(string path)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    var ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                    if (f.Modal && ok != null)
                    {
                        timer.Stop();
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        ok.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        static string Texts(Control c)
        {
            var msgbox = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string s = msgbox != null ? msgbox.GetValue(c) + "\n" : "";
            foreach (Control child in c.Controls) s += child.Text + "\n" + Texts(child);
            return s;
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }
    }
}
