/*
 * Deletes a list of folders by writing them to a temp file and running DeleteEmptyFolders.exe on
 * it, optionally unlocking the folders first and optionally recording a backup, then reads the
 * helper's result file to report errors and drop deleted folders from the main form's views.
 * Control runs from sorting the folders, through unlocking and killing any earlier helper process,
 * to starting the new process and pumping UI events while frmMain.Instance.bwAppDoEvents is busy.
 * The helper's reply comes back through fixed-name files in the temp location, so they are deleted
 * before each start. State is shared through the static proc field and many frmMain.Instance
 * members, including the progress form, ActionStopped and ProgressCount. The final summary dialog
 * depends on whether the run was stopped and whether any error text was gathered.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace EmptyFolderCleaner
{
    class DeleteHelper
    {
        /// <summary>
        /// Kept across calls so that a later call can kill a helper process that is still running
        /// before it starts a new one.
        /// </summary>
        public static Process proc = null;

        /// <summary>
        /// lstSelectedItemsLV[i] and lstSelectedItemsTree[i] must belong to dirs[i] in the order
        /// passed in, because deleted folders are mapped back to the view items by that position.
        /// The caller's dirs list is sorted in place. The method returns the gathered error text,
        /// which is empty when nothing failed.
        /// </summary>
        public static string Delete(List<string> dirs,  List<ListViewItem> lstSelectedItemsLV, List<TreeNode> lstSelectedItemsTree)
        {
            // Passed as the helper's last argument. When not portable it is empty, which leaves
            // only a trailing space on the command line.
            string portable = (Module.Portable ? "Portable" : "");
            // In portable mode the temp list and the helper's result files sit next to the
            // executable instead of in the user's temp folder.
            string tempPath = (Module.Portable ? Application.StartupPath : Path.GetTempPath());

            // The temp list and the backup XML "Index" attributes follow this case-insensitive
            // order. The view lists keep the order before sorting, so an index the helper reports
            // is looked up by folder in dirsBeforeSort.
            List<string> dirsBeforeSort = new List<string>(dirs);
            dirs.Sort(new CaseInsensitiveDirComparer());

            // Error text is appended from three sources: the unlock step, the helper's result
            // file, and any exception.
            string err = "";
            // The count parsed from the result file is replaced near the end by
            // frmMain.Instance.ProgressCount, and that value is the one shown.
            int del = 0;

            // Unlock first
            if (SettingsHelper.Unlock)
            {
                frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Status") + " : " + TranslateHelper.Translate("Gathering Locked Folders Information - Please wait."));
                var lockedFiles = DetectOpenFiles.GetProcessesLockingFile();

                frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Status") + " : " + TranslateHelper.Translate("Unlocking Folders"));
                // err starts as whatever the unlock step reports, so unlock failures appear in the
                // final error dialog.
                err = ActionsHelper.Unlock(lockedFiles);
            }

            //try to kill process in case it's open
            if (proc != null)
            {
                // Any exception from Kill, for example when the earlier process has already
                // exited, is ignored so the new run can go ahead.
                try
                {
                    proc.Kill();
                }
                catch { }
            }
            proc = new Process();
            ProcessStartInfo info = new ProcessStartInfo();
            // ProcessStartInfo is a reference type, so the FileName, Arguments and Verb set later
            // on info are the ones proc.Start uses.
            proc.StartInfo = info;

            // A GUID file name keeps each call's folder list separate. The file holds one folder
            // per line in sorted order and is the helper's first argument.
            string tmpPath = tempPath + "\\" + Guid.NewGuid().ToString();

            try
            {
                frmMain.Instance.ActionStopped = false;
                frmMain.Instance.frmProgressForm = new frmProgress(frmMain.Instance);
                frmMain.Instance.frmProgressForm.progressBar1.Value = 0;
                frmMain.Instance.frmProgressForm.Secs = 0;
                frmMain.Instance.frmProgressForm.timTime.Enabled = true;
                // The maximum is the count of Module.ListDirectories, not of dirs, so the bar is
                // scaled to the whole scanned list.
                frmMain.Instance.frmProgressForm.progressBar1.Maximum = Module.ListDirectories.Count;
                frmMain.Instance.frmProgressForm.Show(frmMain.Instance);

                // Backup Folders Before Deleting
                if (SettingsHelper.Backup)
                {
                    frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Status") + " : " + TranslateHelper.Translate("Creating Backup Files"));
                    // One GUID is the base name for the backup's .xml file, its folder, and the
                    // .zip path recorded in the undo entry.
                    string backupFile = Guid.NewGuid().ToString();

                    Directory.CreateDirectory(SettingsHelper.BackupFolderPath);
                    string backupFilePath = Path.Combine(SettingsHelper.BackupFolderPath, backupFile);

                    XmlDocument xmlDoc = new XmlDocument();
                    XmlNode rootNode = xmlDoc.CreateElement("Folders");
                    xmlDoc.AppendChild(rootNode);

                    //Write the backup folder list and the temp list of folders to delete
                    using (StreamWriter sw = new StreamWriter(tmpPath))
                    {
                        // The same loop writes the XML and the temp list, so the Index attribute i
                        // always names the folder on line i of the temp file.
                        for (int i = 0; i < dirs.Count; i++)
                        {
                            XmlNode folderNode = xmlDoc.CreateElement("Folder");
                            folderNode.InnerText = dirs[i];
                            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Index");
                            xmlAttr.Value = i.ToString();
                            folderNode.Attributes.Append(xmlAttr);
                            rootNode.AppendChild(folderNode);

                            sw.WriteLine(dirs[i]);
                        }
                    }
                    xmlDoc.Save(backupFilePath + ".xml");
                    // This empty folder is passed to the helper as the backup target.
                    Directory.CreateDirectory(backupFilePath);

                    //Create backup process
                    info.FileName = Application.StartupPath + "\\DeleteEmptyFolders.exe";
                    // For example: "C:\T\guid" Backup "C:\B\guid2" Portable, or the same with
                    // nothing after the last space when not portable.
                    info.Arguments = "\"" + tmpPath + "\" Backup \"" + backupFilePath + "\" " + portable;
                    info.UseShellExecute = true;

                    frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Status") + " : " + TranslateHelper.Translate("Deleting Empty Folders"));
                    // The runas verb asks Windows for elevation and needs UseShellExecute set to
                    // true.
                    if (SettingsHelper.DeleteAdmin)
                        info.Verb = "runas";

                    // The result and progress files have fixed names, so leftovers from an earlier
                    // run are removed before the start and are not read as this run's output.
                    if (File.Exists(tempPath + "\\temp-efc.txt"))
                        File.Delete(tempPath + "\\temp-efc.txt");

                    if (File.Exists(tempPath + "\\temp-efc-progress.txt"))
                        File.Delete(tempPath + "\\temp-efc-progress.txt");

                    proc.Start();

                    frmMain.Instance.bwAppDoEvents.RunWorkerAsync();
                    // The loop ends when the background worker stops. proc itself is not waited on
                    // here, and DoEvents keeps the forms responsive in the meantime.
                    while (frmMain.Instance.bwAppDoEvents.IsBusy)
                    {
                        Application.DoEvents();
                    }

                    // check errors
                    string result = File.ReadAllText(tempPath + "\\temp-efc.txt");
                    // Result ends with "<errors>|||<count>|||". For "x|||2|||" the last "|||" is
                    // at 5 and the one before it at 1, so indxCountStart = 4, the count is "2" and
                    // the errors are "x". A missing result file throws, and the catch below
                    // reports it.
                    int indxCountEnd = result.LastIndexOf("|||");
                    if (indxCountEnd >= 0)
                    {
                        int indxCountStart = result.LastIndexOf("|||", indxCountEnd - 1) + 3;
                        if (indxCountStart >= 0)
                        {
                            // A count that is not a whole number makes int.Parse throw, and the
                            // catch below reports it.
                            del = int.Parse(result.Substring(indxCountStart, indxCountEnd - indxCountStart));
                            string errors = result.Substring(0, indxCountStart - 3);
                            err += errors;
                        }

                        // Remove the deleted folders from the views
                        int indxStr = result.IndexOf("Deleted Folders :");
                        if (indxStr >= 0)
                        {
                            indxStr += "Deleted Folders :".Length;
                            // The indexes run from the marker to the next line feed, and any text
                            // after that line is added to the errors. For "Deleted Folders
                            // :0,2,\nbad" the indexes are "0" and "2" and "bad" is added to err.
                            int indxEnd = result.IndexOf("\n", indxStr);
                            if (result.Length > indxEnd + 1)
                            {
                                err += result.Substring(indxEnd + 1);
                            }

                            string delStr = result.Substring(indxStr, indxEnd - indxStr);
                            // RemoveEmptyEntries drops the empty piece after a trailing comma, and
                            // entries that do not parse are skipped by TryParse.
                            string[] delIndexes = delStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                            // Items and nodes are collected in pairs, so the j-th list item and
                            // the j-th tree node always refer to the same folder.
                            List<ListViewItem> lstItemsToRemove = new List<ListViewItem>();
                            List<TreeNode> lstNodesToRemove = new List<TreeNode>();
                            for (int j = 0; j < delIndexes.Length; j++)
                            {
                                int index = 0;
                                if (int.TryParse(delIndexes[j], out index))
                                {
                                    // The reported index is a position in the sorted list. It is
                                    // turned into a position in the caller's order by matching the
                                    // folder text. For example, if sorted dirs[0] was second
                                    // before sorting, it maps to 1.
                                    index = dirsBeforeSort.IndexOf(dirs[index]);
                                    lstItemsToRemove.Add(lstSelectedItemsLV[index]);
                                    lstNodesToRemove.Add(lstSelectedItemsTree[index]);
                                }
                            }

                            for (int j = 0; j < lstItemsToRemove.Count; j++)
                            {
                                frmMain.Instance.lvDir.Items.Remove(lstItemsToRemove[j]);
                                lstNodesToRemove[j].Remove();

                                // The filter view is searched by each item's ToString text, and
                                // only the first match is removed.
                                if (frmMain.Instance.lvDirFilter.Visible)
                                {
                                    for (int k = 0; k < frmMain.Instance.lvDirFilter.Items.Count; k++)
                                    {
                                        if (frmMain.Instance.lvDirFilter.Items[k].ToString() == lstItemsToRemove[j].ToString())
                                        {
                                            frmMain.Instance.lvDirFilter.Items.RemoveAt(k);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    frmMain.Instance.frmProgressForm.HideForm();

                    //Delete temp file
                    File.Delete(tmpPath);

                    //Create Undo File
                    UndoFile newUndoFile = new UndoFile();
                    newUndoFile.Date = DateTime.Now.ToString();
                    // The undo entry records the .zip and .xml paths built from the same base name
                    // as the backup folder.
                    newUndoFile.ZipFile = backupFilePath + ".zip";
                    newUndoFile.XmlFile = backupFilePath + ".xml";
                    SettingsHelper.UndoFiles.Add(newUndoFile);
                    // Writes the list, with the new entry added, back through
                    // SettingsHelper.UndoFiles.
                    SettingsHelper.UndoFiles = SettingsHelper.UndoFiles;
                }
                else
                {
                    // Without a backup no XML is written; the temp list alone carries the folders
                    // in sorted order.
                    using (StreamWriter sw = new StreamWriter(tmpPath))
                    {
                        for (int i = 0; i < dirs.Count; i++)
                        {
                            sw.WriteLine(dirs[i]);
                        }
                    }

                    //Create delete process
                    info.FileName = Application.StartupPath + "\\DeleteEmptyFolders.exe";
                    // The keyword Recycle follows the quoted list path when recycling is set;
                    // otherwise only the path and the portable flag are passed.
                    if (SettingsHelper.DeleteRecycle)
                        info.Arguments = "\"" + tmpPath + "\" Recycle " + portable;
                    else
                        info.Arguments = "\"" + tmpPath + "\" " + portable;
                    if (SettingsHelper.DeleteAdmin)
                        info.Verb = "runas";

                    frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Status") + " : " + TranslateHelper.Translate("Deleting Empty Folders"));
                    info.UseShellExecute = true;

                    // As in the backup branch, stale result files are cleared so this run's output
                    // is not mixed with an older one.
                    if (File.Exists(tempPath + "\\temp-efc.txt"))
                        File.Delete(tempPath + "\\temp-efc.txt");

                    if (File.Exists(tempPath + "\\temp-efc-progress.txt"))
                        File.Delete(tempPath + "\\temp-efc-progress.txt");

                    proc.Start();

                    frmMain.Instance.bwAppDoEvents.RunWorkerAsync();
                    // UI events are pumped until the background worker finishes, the same as in
                    // the backup branch.
                    while (frmMain.Instance.bwAppDoEvents.IsBusy)
                    {
                        Application.DoEvents();
                    }

                    // check errors
                    string result = File.ReadAllText(tempPath + "\\temp-efc.txt");
                    // The result is parsed as in the backup branch: the errors come before the
                    // second-to-last "|||" and the count sits between the last two.
                    int indxCountEnd = result.LastIndexOf("|||");
                    if (indxCountEnd >= 0)
                    {
                        int indxCountStart = result.LastIndexOf("|||", indxCountEnd - 1) + 3;
                        if (indxCountStart >= 0)
                        {
                            del = int.Parse(result.Substring(indxCountStart, indxCountEnd - indxCountStart));
                            string errors = result.Substring(0, indxCountStart - 3);
                            err += errors;
                        }

                        // Remove the deleted folders from the views
                        int indxStr = result.IndexOf("Deleted Folders :");
                        if (indxStr >= 0)
                        {
                            indxStr += "Deleted Folders :".Length;
                            int indxEnd = result.IndexOf("\n", indxStr);
                            if (result.Length > indxEnd + 1)
                            {
                                err += result.Substring(indxEnd + 1);
                            }

                            string delStr = result.Substring(indxStr, indxEnd - indxStr);
                            string[] delIndexes = delStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                            List<ListViewItem> lstItemsToRemove = new List<ListViewItem>();
                            List<TreeNode> lstNodesToRemove = new List<TreeNode>();
                            for (int j = 0; j < delIndexes.Length; j++)
                            {
                                int index = 0;
                                if (int.TryParse(delIndexes[j], out index))
                                {
                                    // The sorted index is mapped back to the caller's order
                                    // through dirsBeforeSort, as above.
                                    index = dirsBeforeSort.IndexOf(dirs[index]);
                                    lstItemsToRemove.Add(lstSelectedItemsLV[index]);
                                    lstNodesToRemove.Add(lstSelectedItemsTree[index]);
                                }
                            }

                            for (int j = 0; j < lstItemsToRemove.Count; j++)
                            {
                                frmMain.Instance.lvDir.Items.Remove(lstItemsToRemove[j]);
                                lstNodesToRemove[j].Remove();

                                if (frmMain.Instance.lvDirFilter.Visible)
                                {
                                    for (int k = 0; k < frmMain.Instance.lvDirFilter.Items.Count; k++)
                                    {
                                        if (frmMain.Instance.lvDirFilter.Items[k].ToString() == lstItemsToRemove[j].ToString())
                                        {
                                            frmMain.Instance.lvDirFilter.Items.RemoveAt(k);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The temp list is removed once its result has been read. An exception before
                    // this point leaves it on disk.
                    File.Delete(tmpPath);

                    frmMain.Instance.frmProgressForm.HideForm();
                }

                // The translated header is added only when some error text was gathered, so an
                // empty result still means success to the caller.
                if (err != string.Empty)
                {
                    err = TranslateHelper.Translate("Error could not Delete the following Folders !") + "\r\n\r\n" + err;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above lands here: a missing result file, a failed
                // process start, a bad count. The progress window is hidden as on success.
                err += TranslateHelper.Translate("Error could not Delete Files. Error : ") + ex.Message + "\r\n";
                frmMain.Instance.frmProgressForm?.HideForm();
            }

            // stop background thread 
            frmMain.Instance.bwAppDoEvents.CancelAsync();
            // Events are pumped until the worker has actually stopped, so ProgressCount is no
            // longer changing when it is read.
            while (frmMain.Instance.bwAppDoEvents.IsBusy)
            {
                Application.DoEvents();
            }
            // The count shown in every message below comes from ProgressCount, not from the
            // helper's result file.
            del = (int)frmMain.Instance.ProgressCount;

            // Stop is disabled once the run is over, whichever way it ended.
            frmMain.Instance.tsbStop.Enabled = false;
            frmMain.Instance.stopToolStripMenuItem.Enabled = false;

            // There are four outcomes: stopped or finished, each with or without errors. The
            // no-error messages appear only when ShowOperationCompletedMsg is set, while the error
            // dialogs always appear.
            if (frmMain.Instance.ActionStopped)
            {
                if (err == string.Empty)
                {
                    if (Properties.Settings.Default.ShowOperationCompletedMsg)
                    {
                        frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count);
                        Module.ShowMessage(TranslateHelper.Translate("Operation Cancelled !") + "\r\n\r\n" + TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count);
                    }
                }
                else
                {
                    frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count);
                    // The dialog puts the summary in its label and the full error text in its text
                    // box.
                    frmMessage frm = new frmMessage();
                    frm.lblMsg.Text = TranslateHelper.Translate("Operation Cancelled with Errors !") + "\r\n\r\n" + TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count;
                    frm.txtMsg.Text = err;
                    frm.ShowDialog();
                }
            }
            else
            {
                if (err == string.Empty)
                {
                    if (Properties.Settings.Default.ShowOperationCompletedMsg)
                    {
                        frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count);
                        Module.ShowMessage(TranslateHelper.Translate("Operation completed successfully !") + "\r\n\r\n" + TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count);
                    }
                }
                else
                {
                    // In this case only, the status line leaves out the total of
                    // Module.ListDirectories.
                    frmMain.Instance.UpdateStatus(TranslateHelper.Translate("Empty Folders Deleted") + " : " + del);
                    frmMessage frm = new frmMessage();
                    frm.lblMsg.Text = TranslateHelper.Translate("Operation completed with Errors !") + "\r\n\r\n" + TranslateHelper.Translate("Empty Folders Deleted") + " : " + del + " / " + Module.ListDirectories.Count;
                    frm.txtMsg.Text = err;
                    frm.ShowDialog();
                }
            }

            // The returned text includes the translated header when there were errors, and is
            // empty otherwise.
            return err;
        }
    }
}
