using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace EmptyFolderCleaner
{
    class RegistryHelper
    {
        /// <summary>
        /// The registry key where the application saves its settings
        /// </summary>
        public static string AppRegKey = @"Software\brimevio Software\Empty Folder Cleaner\";


        /// <summary>
        /// Whether the combo value is being added
        /// </summary>
        public static bool AddingCombo = false;

        /// <summary>
        /// Adds the values of the combo to the <see cref="ComboBox"/> control
        /// </summary>
        /// <param name="cmb">A <see cref="CheckComboBox"/> or <see cref="ComboBox"/> control instance</param>
        /// <param name="cmbkey">The key where the combo items are saved in Registry</param>
        public static void FillComboBoxWithValues(ComboBox cmb, string cmbkey)
        {
            // In portable mode nothing is read and the combo keeps its current items.
            if (Module.Portable) return;

            // For example, cmbkey "MD5Value" opens "Software\brimevio Software\Empty Folder
            // Cleaner\MD5Value" under HKCU, because AppRegKey ends with a backslash.
            using Microsoft.Win32.RegistryKey key =
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppRegKey + cmbkey);

            if (key != null)
            {
                string[] values = key.GetValueNames();

                for (int i = 0; i < values.Length; i++)
                {
                        // Items are added in the order GetValueNames returns, which
                        // AddValueToComboBox writes newest first.
                        cmb.Items.Add(key.GetValue(values[i], ""));
                }
            }
        }

        /// <summary>
        /// Gets the value of the specific key from Registry
        /// </summary>
        /// <param name="keystr">The key name</param>
        /// <returns></returns>
        public static string GetKeyValue(string keystr)
        {
            if (Module.Portable) return "";

            using Microsoft.Win32.RegistryKey key =
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppRegKey);

            // A missing key or a missing value both come back as "", so callers cannot tell them
            // apart from a stored empty string.
            if (key != null)
                return key.GetValue(keystr, "").ToString();
            else
                return "";

        }

        /// <summary>
        /// Sets the value of specific key of Registry
        /// </summary>
        /// <param name="keystr">The key name</param>
        /// <param name="keyvalue">The key value</param>
        /// <returns></returns>
        public static bool SetKeyValue(string keystr, string keyvalue)
        {
            // Portable mode never touches the registry, and false tells the caller that nothing
            // was saved.
            if (Module.Portable) return false;

            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppRegKey, true);

                if (key != null)
                    key.SetValue(keystr, keyvalue);

                return key != null;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Close is guarded because key is still null when the key was not opened or
                // the open threw.
                try
                {
                    key.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Adds a value to a combo key
        /// </summary>
        /// <param name="cmb">A <see cref="CheckComboBox"/> or a <see cref="ComboBox"/> control instance</param>
        /// <param name="cmbkey">The key where the combo values are saved in Registry.
        /// The last value will become the current combo text and will be added on the first position of the combo.
        /// The last 20 values will be saved for this combo in Registry</param>
        public static void AddValueToComboBox(ComboBox cmb, string cmbkey)
        {
            if (Module.Portable) return;

            string comboText = cmb.Text;

            Microsoft.Win32.RegistryKey key = null;
            try
            {                
                // Stays true until the finally block resets it, so other code can tell that the
                // Items.Clear and Add calls here come from repopulating, not from the user.
                AddingCombo = true;

                key =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AppRegKey + cmbkey, true);

                List<string> lstValues = new List<string>();

                // The list is cleared before the registry is read. If the key cannot be opened,
                // the combo is left with no items.
                cmb.Items.Clear();

                if (key != null)
                {

                    string[] vnames = key.GetValueNames();

                    for (int i = 0; i < vnames.Length; i++)
                    {
                        lstValues.Add(key.GetValue(vnames[i], "").ToString());

                        // Each value is deleted as it is read, so the key holds only what the loop
                        // below writes back.
                        key.DeleteValue(vnames[i]);
                    }

                    // Moves the current text to the front: stored ["a", "b", "c"] with text "b"
                    // becomes ["b", "a", "c"]. Remove drops only the first match and is
                    // case-sensitive, so "B" would be kept as a separate entry.
                    lstValues.Remove(comboText);
                    lstValues.Insert(0, comboText);

                    // All old values were deleted above, so the list is rewritten as "Value 0" to
                    // "Value 19". Only the 20 newest entries survive, and the rest are gone from
                    // the registry.
                    for (int i = 0; i < lstValues.Count && i < 20; i++)
                    {
                        key.SetValue("Value " + i.ToString(), lstValues[i]);

                        cmb.Items.Add(lstValues[i]);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Guarded for the same reason as in SetKeyValue: key may still be null.
                try
                {
                    key.Close();
                }
                catch { }

                // Runs even when an exception was caught, so the newest entry, if any, ends up
                // selected.
                if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;
                
                AddingCombo = false;
            }
        }

        /// <summary>
        /// Creates the application registry keys if not exists
        /// </summary>
        /// <remarks>
        /// Adds the brimevio key if it doesn't exist. Same for the application key
        /// </remarks>
        public static void FixRegistry()
        {
            if (Module.Portable) return;

            Microsoft.Win32.RegistryKey key =
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
            // parentKey keeps the key one level up, so that a missing child can be created on it
            // after OpenSubKey returns null.
            Microsoft.Win32.RegistryKey parentKey = key;
            try
            {
                // Opened writable so that subkeys can be created beneath it.
                key = key.OpenSubKey("brimevio Software", true);

                if (key == null)
                {
                    key = parentKey.CreateSubKey("brimevio Software");
                }
                // From here on parentKey points to the vendor key, and then to the application key
                // after the next step.
                parentKey = key;

                key = key.OpenSubKey("Empty Folder Cleaner", true);

                if (key == null)
                {
                    key = parentKey.CreateSubKey("Empty Folder Cleaner");
                }
                parentKey = key;


                // Each combo history subkey is created if it is missing, so that
                // AddValueToComboBox later finds a writable key to store into.
                key = parentKey.OpenSubKey("SplitInputFile", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("SplitInputFile");
                }

                key = parentKey.OpenSubKey("SplitOutputFolder", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("SplitOutputFolder");
                }

                key = parentKey.OpenSubKey("JoinFirstPartFile", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("JoinFirstPartFile");
                }

                key = parentKey.OpenSubKey("JoinOutputFile", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("JoinOutputFile");
                }

                key = parentKey.OpenSubKey("MD5InputFile", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("MD5InputFile");
                }

                key = parentKey.OpenSubKey("MD5Value", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("MD5Value");
                }


                key = parentKey.OpenSubKey("Email Accounts", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("Email Accounts");
                }

                key = parentKey.OpenSubKey("Email To", true);

                if (key == null)
                {
                    parentKey.CreateSubKey("Email To");
                }
            }
            finally
            {
                // The close errors are swallowed so that cleanup cannot hide an exception from the
                // try block.
                try
                {
                    if (key != null)
                    {
                        key.Close();
                    }
                    if (parentKey != null)
                    {
                        parentKey.Close();
                    }
                }
                catch { }
            }
        }
    }


    /// <summary>
    /// A class containing helper methods to eliminate unused file locks
    /// </summary>
    public class ActionsHelper
    {


        /// <summary>
        /// Native PInvoke to delete a file after the system restarts
        /// </summary>
        /// <param name="lpExistingFileName">The file that may be deleted after the system restarts</param>
        /// <param name="lpNewFileName">Should be NULL</param>
        /// <param name="dwFlags">Additional flags</param>
        /// <returns>A native indicator of whether the operation has succeeded</returns>
        [DllImport("kernel32.dll", EntryPoint = "MoveFileEx", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        /// <summary>
        /// Flags used for the native method <see cref="MoveFileEx"/>
        /// </summary>
        [Flags]
        enum MoveFileFlags
        {
            /// <summary>
            /// Additional flag
            /// </summary>
            MOVEFILE_REPLACE_EXISTING = 0x00000001,

            /// <summary>
            /// Additional flag
            /// </summary>
            MOVEFILE_COPY_ALLOWED = 0x00000002,

            /// <summary>
            /// Additional flag
            /// </summary>
            MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,

            /// <summary>
            /// Additional flag
            /// </summary>
            MOVEFILE_WRITE_THROUGH = 0x00000008,

            /// <summary>
            /// Additional flag
            /// </summary>
            MOVEFILE_CREATE_HARDLINK = 0x00000010,

            /// <summary>
            /// Additional flag
            /// </summary>
            MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x00000020
        }

        private static bool FileShouldCheck(string file, List<string> lstSelected)
        {
            file = file.ToLower();

            for (int j = 0; j < lstSelected.Count; j++)
            {
                // The comparison is case-insensitive, matching the case-insensitive file system.
                if (lstSelected[j].ToLower() == file)
                {
                    return true;
                }
                else if (Directory.Exists(lstSelected[j]) && file.StartsWith(lstSelected[j].ToLower().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Unlocks the specified files
        /// </summary>
        /// <param name="lst">The list containing the files that should be tried to be unlocked</param>
        /// <returns>An error message</returns>
        public static string Unlock(List<LockedFileEntry> lst)
        {
            string err = "";
            // The try/catch below is the whole loop body. One failing entry adds a line to err,
            // and the remaining entries are still processed.
            foreach (LockedFileEntry lockedFile in lst)

                try
                {
                    // Modules loaded into another process are unloaded instead of having a handle
                    // closed. A false result is reported, but the loop carries on.
                    if (lockedFile.IsModule)
                    {
                        bool b = DetectOpenFiles.UnloadRemoteModule(lockedFile);
                        if (!b)
                        {
                            try
                            {
                                // The process name is looked up by ID for the message. If the
                                // process has already exited, the stored ProcessFilepath is used.
                                lockedFile.ProcessFilepath = Process.GetProcessById(lockedFile.ProcessID).ProcessName;
                            }
                            catch { }
                            err += TranslateHelper.Translate("Error. Could not close Handle of File") + " : " + lockedFile.LockedFile +
                                        " - " + TranslateHelper.Translate("Process") + " : " + lockedFile.ProcessFilepath + "\n";
                        }
                    }
                    else
                    {
                        DetectOpenFiles.CloseHandle(lockedFile.HandlePtr, lockedFile.ProcessID);
                    }

                    // Runs after the lock is released, so the item can then be deleted. Failures
                    // here are ignored because the lock itself was handled.
                    try
                    {
                        if (File.Exists(lockedFile.LockedFile))
                        {
                            FileInfo fi = new FileInfo(lockedFile.LockedFile);
                            fi.IsReadOnly = false;
                        }
                        else if (Directory.Exists(lockedFile.LockedFile))
                        {
                            DirectoryInfo di = new DirectoryInfo(lockedFile.LockedFile);
                            // Only the ReadOnly bit is cleared, and the folder's other attributes
                            // are kept.
                            di.Attributes &= ~FileAttributes.ReadOnly;
                        }
                    }
                    catch { }
                }
                catch (Exception)
                {
                    try
                    {
                        lockedFile.ProcessFilepath = Process.GetProcessById(lockedFile.ProcessID).ProcessName;
                    }
                    catch { }
                    err += TranslateHelper.Translate("Error. Could not close Handle of File") + " : " + lockedFile.LockedFile +
                                " - " + TranslateHelper.Translate("Process") + " : " + lockedFile.ProcessFilepath + "\n";
                }
            // An empty string means every entry was unlocked without error.
            return err;
        }

        /// <summary>
        /// Unlocks the selected locked files by unloading modules or closing handles
        /// </summary>
        /// <param name="lstSelected">The list containing the selected files</param>
        /// <returns>The result of the cloase handle operation</returns>
        public static UnlockSelectedLockedResult UnlockSelectedLocked(List<string> lstSelected)
        {
            UnlockSelectedLockedResult result = new UnlockSelectedLockedResult();
            for (int i = 0; i < lstSelected.Count; i++)
            {
                // Reset for every selected item. Every lock entry under that item is tried, and
                // succeeded decides which result list the item goes into.
                bool succeeded = true;
                for (int l = 0; l < frmMain.lst.Count; l++)
                {
                    string _item = frmMain.lst[l].LockedFile;

                    // Selects entries whose path equals this selected item or lies beneath it.
                    if (FileShouldCheck(_item, lstSelected.GetRange(i, 1)))
                    {
                        try
                        {
                            if (frmMain.lst[l].IsModule)
                            {
                                if (!DetectOpenFiles.UnloadRemoteModule(frmMain.lst[l]))
                                {
                                    succeeded = false;
                                    result.Success = false;
                                    result.err += TranslateHelper.Translate("Error. Could not close Handle of File") + " : " + frmMain.lst[l].LockedFile +
                                                " - " + TranslateHelper.Translate("Process") + " : " + frmMain.lst[l].ProcessFilepath + "\n";
                                }
                            }
                            else
                            {
                                // Only an exception thrown here marks a handle entry as failed. No
                                // return value is checked.
                                DetectOpenFiles.CloseHandle(frmMain.lst[l].HandlePtr, frmMain.lst[l].ProcessID);
                            }
                        }
                        catch (Exception ex)
                        {
                            result.Success = false;
                            result.err += TranslateHelper.Translate("Error. Could not close Handle of File") + " : " + frmMain.lst[l].LockedFile +
                                " - " + TranslateHelper.Translate("Process") + " : " + frmMain.lst[l].ProcessFilepath + "\nError : " + ex.Message + "\n";
                            succeeded = false;
                        }
                    }
                }
                if (succeeded)
                {
                    result.lstsuc.Add(lstSelected[i]);
                }
                else
                    result.lsterr.Add(lstSelected[i]);
            }
            return result;
        }



        /// <summary>
        /// Closes a native application handle
        /// </summary>
        /// <param name="handle">The system native handle</param>
        /// <param name="processId">A process ID</param>
        /// <returns>A <see cref="CloseHandleResult"/> indicating the result of the operation</returns>
        public static CloseHandleResult CloseHandle(IntPtr handle, int processId)
        {
            CloseHandleResult result = new CloseHandleResult();

            // Turns an exception into a failed result so that CloseAllHandles can go on with the
            // next handle.
            try
            {
                DetectOpenFiles.CloseHandle(handle, processId);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.err = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Closes all the native application handles
        /// </summary>
        public static void CloseAllHandles()
        {

            string err = "";

            // Every handle in frmMain.lst is tried, and all failures are gathered into one message
            // instead of stopping at the first.
            for (int i = 0; i < frmMain.lst.Count; i++)
            {

                CloseHandleResult result = CloseHandle(frmMain.lst[i].HandlePtr, frmMain.lst[i].ProcessID);
                if (!result.Success)
                {
                    err += TranslateHelper.Translate("Error. Could not close Handle for File or Directory") + " : " + frmMain.lst[i].LockedFile +
                               " - " + TranslateHelper.Translate("Process") + " : " + frmMain.lst[i].ProcessName + ".\n" + TranslateHelper.Translate("Error") + " : " + result.err;
                }
            }

            // An empty error string means no handle failed.
            if (err == string.Empty)
            {
                Module.ShowMessage("Operation completed successfully !");
            }
            else
            {
                Module.ShowError("Operation completed with Errors !\n\n" + err);
            }
        }
    }

    /// <summary>
    /// The result of the unlock selected locked files operation
    /// </summary>
    public class UnlockSelectedLockedResult
    {
        /// <summary>
        /// Whether the operation has succeeded
        /// </summary>
        public bool Success = true;

        /// <summary>
        /// Error message
        /// </summary>
        public string err = "";

        /// <summary>
        /// The list of files on which the operation has succeeded
        /// </summary>
        public List<string> lstsuc = new List<string>();

        /// <summary>
        /// The list of files on which the operation has failed
        /// </summary>
        public List<string> lsterr = new List<string>();

    }

    /// <summary>
    /// The result of the unlock operation
    /// </summary>
    public class CloseHandleResult
    {
        /// <summary>
        /// Whether the operation has succeeded
        /// </summary>
        public bool Success = true;

        /// <summary>
        /// Error message
        /// </summary>
        public string err = "";

    }
}
