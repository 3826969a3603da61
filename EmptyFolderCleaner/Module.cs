using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// Application-wide values and the message boxes every form uses.
    /// </summary>
    class Module
    {
        /// <summary>
        /// "portable" anywhere in the command line, in any case, as the helper reads it. Read from
        /// the process arguments, so it is known before ArgsParser runs.
        /// </summary>
        public static bool Portable = Array.Exists(Environment.GetCommandLineArgs(), a => a.ToLower().Trim() == "portable");

        public static string ShortApplicationTitle = "Empty Folder Cleaner";

        public static string ApplicationTitle = ShortApplicationTitle + " " + typeof(Module).Assembly.GetName().Version.ToString(3);

        public static string HelpURL = "https://vendor.example/empty-folder-cleaner/users-manual.php";

        public static string DownloadURL = "https://vendor.example/downloads/EmptyFolderCleanerSetup.exe";

        public static string BuyURL = "https://vendor.example/buy.php?app=Empty%20Folder%20Cleaner";

        /// <summary>
        /// Folders given on the command line, dropped on the window or entered as a list; frmMain
        /// scans them.
        /// </summary>
        public static List<string> InitialDirectories = new List<string>();

        /// <summary>
        /// The folders of the current delete run.
        /// </summary>
        public static List<string> ListDirectories = new List<string>();

        public static string SelectedLanguage = "en-US";

        /// <summary>
        /// True for a rooted path without invalid path characters; whether it exists is not
        /// checked.
        /// </summary>
        public static bool IsValidDiretory(string dir)
        {
            return dir.IndexOfAny(Path.GetInvalidPathChars()) < 0 && Path.IsPathRooted(dir);
        }

        public static string RegexEscape(string str)
        {
            return Regex.Escape(str);
        }

        public static void ShowMessage(string msg)
        {
            MessageBox.Show(TranslateHelper.Translate(msg), ShortApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(Exception ex)
        {
            ShowError(TranslateHelper.Translate("An error occured !"), ex);
        }

        public static void ShowError(string msg)
        {
            MessageBox.Show(TranslateHelper.Translate(msg), TranslateHelper.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string msg, Exception ex)
        {
            MessageBox.Show(TranslateHelper.Translate(msg) + "\r\n\r\n" + ex.Message, TranslateHelper.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestionDialog(string msg, string title)
        {
            return MessageBox.Show(TranslateHelper.Translate(msg), title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Removes settings.xml from the settings folder, used when the program is uninstalled.
        /// </summary>
        public static void DeleteApplicationSettingsFile()
        {
            string file = SettingsHelper.SettingsDirectoryPath + "\\settings.xml";
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }
}
