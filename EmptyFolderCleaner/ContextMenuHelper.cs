/*
 * Registers a folder context-menu entry that starts this executable on the clicked folder, and
 * runs the main window. The caption falls back to a translated default when the stored one is
 * empty.
 */
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    class ContextMenuHelper
    {
        public const string ContextMenuKey = "Directory\\shell\\EmptyFolderCleaner";

        /// <summary>
        /// Registers the folder context-menu entry that starts this program on the folder.
        /// </summary>
        public static void InitApp()
        {
            string caption = RegistryHelper.GetKeyValue("Menu Item Caption");
            if (caption == string.Empty)
            {
                caption = TranslateHelper.Translate("Remove Empty Folders");
            }

            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(ContextMenuKey))
            {
                key.SetValue("", caption);
                using (Microsoft.Win32.RegistryKey command = key.CreateSubKey("command"))
                {
                    // The shell puts the folder's path in place of %1, and the quotes keep a path
                    // with spaces as one argument for ArgsParser.
                    command.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");
                }
            }
        }

        /// <summary>
        /// Runs the main window.
        /// </summary>
        public static void DisplayContextMenu()
        {
            Application.Run(new frmMain());
        }
    }
}
