/*
 * Runs as a worker process whose arguments choose the job and whose exit code reports the result.
 * By default, args[0] names a text file with one folder path per line. Each existing folder is
 * moved into a numbered backup subfolder, sent to the recycle bin or deleted, and one "d" goes to
 * the progress file per line. In backup mode, the backup folder is then zipped and removed. The
 * "undo" job extracts such a zip and moves each numbered folder back to the path that an XML map
 * records for it. Errors build up in err and are logged through sw, which the exception handlers
 * and the ProcessExit handler also use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Ionic.Zip;
using System.Text;


namespace EmptyFolderCleaner
{
    static class Program
    {
        /// <summary>
        /// Collects every error message; any non-empty value makes Main return 0.
        /// </summary>
        public static string err = "";
        /// <summary>
        /// Shared log writer, null while closed; the handlers in ExceptionsHelper write through it
        /// with ?. for that reason.
        /// </summary>
        public static StreamWriter sw = null;

        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Flushes the log if the process ends without reaching the finally block in Main.
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
            ExceptionsHelper.AddUnhandledExceptionHandlers();

            bool isportable = false;
            string backupDir = "";

            for (int i = 0; i < args.Length; i++)
            {
                // The match ignores case and surrounding spaces and may be at any position; it
                // moves both output files from the temp path to the startup folder.
                if (args[i].ToLower().Trim() == "portable")
                {
                    isportable = true;
                    break;
                }
            }

            string filepath = isportable ? Application.StartupPath : Path.GetTempPath();
            StringBuilder folders = new StringBuilder();

            try
            {
                // The progress file grows by one character per list line, so its length shows how
                // far processing has gone.
                using (StreamWriter swp = new StreamWriter(filepath + "\\temp-efc-progress.txt"))
                {
                    sw = new StreamWriter(filepath + "\\temp-efc.txt");
                    // AutoFlush puts each write on disk immediately, so both files can be read
                    // while the process runs.
                    sw.AutoFlush = true;
                    swp.AutoFlush = true;

                    int count = 0;
                    int delcount = 0;

                    for (int i = 0; i < args.Length; i++)
                    {
                        // Strips one pair of surrounding quotes, turning "\"C:\x\"" into C:\x; the
                        // length check keeps a lone quote character from reaching Substring(1,
                        // -1).
                        if (args[i].Length >= 2 && args[i].StartsWith("\"") && args[i].EndsWith("\""))
                        {
                            args[i] = args[i].Substring(1, args[i].Length - 2);
                        }
                    }

                    // With no arguments, args[0] throws; the outer catch records it and Main
                    // returns 0.
                    if (args[0].ToLower() == "undo")
                    {
                        // Undo expects: undo, zip path, XML map path, temporary extraction folder.
                        string oldZip = args[1];
                        string mapFile = args[2];
                        string tmpPath = args[3];

                        using (ZipFile unzipper = new ZipFile(oldZip))
                        {
                            // Removes a file that occupies tmpPath so CreateDirectory can succeed;
                            // an existing folder there is kept.
                            DirectoryHelper.DeleteFile(tmpPath);
                            Directory.CreateDirectory(tmpPath);

                            unzipper.ExtractAll(tmpPath);

                            var mapDoc = new XmlDocument();
                            mapDoc.Load(mapFile);
                            // "//Folder" selects every Folder element at any depth, in document
                            // order.
                            var nodes = mapDoc.SelectNodes("//Folder");

                            // count is still 0 here, so every node is processed.
                            for (int i = count; i < nodes.Count; i++)
                            {
                                try
                                {
                                    // The Index attribute names the extracted subfolder, and the
                                    // inner text holds the destination path. A missing attribute
                                    // makes GetNamedItem return null, and the resulting exception
                                    // is logged for this node only.
                                    string tmpIndex = Path.Combine(tmpPath, nodes[i].Attributes.GetNamedItem("Index").Value);
                                    // Indexes with no extracted folder are skipped without an
                                    // error.
                                    if (Directory.Exists(tmpIndex))
                                    {
                                        DirectoryHelper.MoveDirectory(tmpIndex, nodes[i].InnerText, true);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    err += "Error could not Move to Directory : " + nodes[i].InnerText + " - " + ex.Message + "\r\n";
                                    sw.WriteLine("Error could not Move to Directory : " + nodes[i].InnerText + " - " + ex.Message + "\r\n");
                                }
                            }
                        }

                        // Cleanup runs only when nothing failed so far, so the zip and map remain
                        // when any folder could not be returned.
                        if (err == string.Empty)
                        {
                            try
                            {
                                DirectoryHelper.DeleteFile(oldZip);
                            }
                            catch (Exception ex)
                            {
                                err += "Error could not Delete Backup File : " + oldZip + " - " + ex.Message;
                                sw.WriteLine("Error could not Delete Backup File : " + oldZip + " - " + ex.Message);
                            }

                            try
                            {
                                DirectoryHelper.DeleteFile(mapFile);
                            }
                            catch (Exception ex)
                            {
                                err += "Error could not Delete Backup File : " + mapFile + " - " + ex.Message;
                                sw.WriteLine("Error could not Delete Backup File : " + mapFile + " - " + ex.Message);
                            }

                            try
                            {
                                DirectoryHelper.DeleteDirectory(tmpPath);
                            }
                            catch (Exception ex)
                            {
                                err += "Error could not Delete Backup Directory : " + tmpPath + " - " + ex.Message;
                                sw.WriteLine("Error could not Delete Backup Directory : " + tmpPath + " - " + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        // Backup mode needs args[2] as the backup folder, created before any
                        // folder is moved into it.
                        if (args.Length >= 3 && args[1].ToLower() == "backup")
                        {
                            Directory.CreateDirectory(args[2]);
                            backupDir = args[2];
                        }

                        using (StreamReader sr = new StreamReader(args[0]))
                        {
                            string line = null;
                            while ((line = sr.ReadLine()) != null)
                            {
                                try
                                {
                                    // A line naming a missing folder still uses an index and is
                                    // listed in folders, but it does not raise delcount.
                                    if (Directory.Exists(line))
                                    {
                                        if (args.Length >= 3 && args[1].ToLower() == "backup")
                                        {
                                            // The backup name is the zero-based line index, so the
                                            // third line goes to backup\2, matching the Index
                                            // values that undo reads.
                                            MoveDirectory(line, Path.Combine(args[2], count.ToString()), true);
                                        }
                                        else if (args.Length >= 2 && args[1].ToLower() == "recycle")
                                        {
                                            // OnlyErrorDialogs shows UI only when the deletion
                                            // fails.
                                            Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(line,
                                                Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                                                Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                                        }
                                        else
                                        {
                                            DirectoryHelper.DeleteDirectory(line);
                                        }

                                        ++delcount;
                                    }

                                    // Records the index of each line that did not throw, giving a
                                    // list such as "0,1,3,".
                                    folders.Append(count.ToString() + ",");
                                }
                                catch (Exception ex)
                                {
                                    err += line + " - " + ex.Message + "\r\n";
                                    sw.WriteLine(line + " - " + ex.Message + "\r\n");
                                }
                                finally
                                {
                                    // The index advances even after a failure, so backup names
                                    // stay aligned with line positions.
                                    ++count;
                                }

                                swp.Write("d");
                            }
                        }

                        // The deleted count is logged between "|||" markers, for example
                        // "|||5|||".
                        sw.WriteLine("|||" + delcount.ToString() + "|||");
                        sw.WriteLine("Deleted Folders :" + folders.ToString());

                        if (args.Length >= 3 && args[1].ToLower() == "backup")
                        {
                            try
                            {
                                // The archive sits beside the backup folder, named after it with
                                // ".zip" appended.
                                ZipHelper.ZipBackup(backupDir + ".zip", backupDir);
                            }
                            catch (Exception ex)
                            {
                                err += "Error could not Zip Backup Folder ! - " + ex.Message + "\r\n";
                                sw.WriteLine("Error could not Zip Backup Folder ! - " + ex.Message + "\r\n");
                            }
                            System.Threading.Thread.Sleep(500); 

                            // The backup folder is deleted whether or not zipping succeeded.
                            if (Directory.Exists(backupDir))
                            {
                                try
                                {
                                    DirectoryHelper.DeleteDirectory(backupDir);
                                }
                                catch (Exception ex)
                                {
                                    err += "Error could not delete Folder : " + backupDir + " - " + ex.Message + "\r\n";
                                    sw.WriteLine("Error could not delete Folder : " + backupDir + " - " + ex.Message + "\r\n");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-item handlers, such as unreadable list files or
                // missing arguments; sw may still be null if the log could not be opened.
                err += "Error occured ! - " + ex.Message + "\r\n";
                sw?.WriteLine("Error occured ! - " + ex.Message + "\r\n");
            }
            finally
            {
                // Nulling sw after disposal lets the ProcessExit handler see that the log is
                // already closed.
                sw?.Flush();
                sw?.Close();
                sw?.Dispose();
                sw = null;
            }

            // The exit code is 0 when any error was recorded and 1 otherwise.
            if (err != string.Empty) return 0;
            return 1;
        }

        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            // Acts only when Main did not already close the log.
            if (sw != null)
            {
                sw.Flush();
                sw.Close();
                sw.Dispose();
                sw = null;
            }
        }

        /// <summary>
        /// Same logic as DirectoryHelper.MoveDirectory; backup mode calls this copy.
        /// </summary>
        public static void MoveDirectory(string strSourceDir, string strDestDir, bool bDelSource)
        {
            if (Directory.Exists(strSourceDir))
            {
                 // A backup folder on the same root is renamed; otherwise the folder is copied and
                 // then deleted.
                 if (Directory.GetDirectoryRoot(strSourceDir) == Directory.GetDirectoryRoot(strDestDir))
                {
                    Directory.Move(strSourceDir, strDestDir);
                    return;
                }

                try
                {
                    CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));
                    if (bDelSource)
                    {
                        Directory.Delete(strSourceDir, true);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Recursive copy that creates missing folders; it throws when a destination file already
        /// exists.
        /// </summary>
        private static void CopyDirectory(DirectoryInfo diSourceDir, DirectoryInfo diDestDir)
        {
            if (!diDestDir.Exists)
            {
                diDestDir.Create();
            }

            // Copy files.
            foreach (FileInfo fi in diSourceDir.GetFiles())
            {
                fi.CopyTo(Path.Combine(diDestDir.FullName, fi.Name));
            }

            // Process subdirectories.
            foreach (DirectoryInfo diSourceSubDir in diSourceDir.GetDirectories())
            {
                CopyDirectory(diSourceSubDir, new DirectoryInfo(Path.Combine(diDestDir.FullName, diSourceSubDir.Name)));
            }
        }
    }
}
