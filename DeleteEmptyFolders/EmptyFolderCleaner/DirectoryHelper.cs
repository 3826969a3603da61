/*
 * Moves, copies and deletes folders and files on disk. MoveDirectory renames in place when both
 * paths share a root, and otherwise copies the tree recursively with CopyDirectory, then
 * optionally deletes the source. DeleteFile and DeleteDirectory reset attributes to Normal before
 * deleting, so read-only entries can be removed too. DeleteDirectory works depth-first, emptying
 * each folder before deleting it. Both delete methods return false when the path does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EmptyFolderCleaner
{
    class DirectoryHelper
    {
        public static void MoveDirectory(string strSourceDir, string strDestDir, bool bDelSource)
        {
            if (Directory.Exists(strSourceDir))
            {
                // Directory.Move cannot cross volumes, so only paths with the same root are
                // renamed; for example C:\a to C:\b is renamed, while C:\a to D:\b is copied.
                if (Directory.GetDirectoryRoot(strSourceDir) == Directory.GetDirectoryRoot(strDestDir))
                {
                    Directory.Move(strSourceDir, strDestDir);
                    // The rename already removed the source, so bDelSource has no effect on this
                    // path.
                    return;
                }

                try
                {
                    CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));
                    if (bDelSource)
                    {
                        // The source is removed only after the whole copy finished without
                        // throwing.
                        Directory.Delete(strSourceDir, true);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public static void CopyDirectory(DirectoryInfo diSourceDir, DirectoryInfo diDestDir)
        {
            if (!diDestDir.Exists)
            {
                diDestDir.Create();
            }

            // Copy files.
            foreach (FileInfo fi in diSourceDir.GetFiles())
            {
                // CopyTo without overwrite throws if the destination already holds a file of this
                // name, which aborts the copy part-way.
                fi.CopyTo(Path.Combine(diDestDir.FullName, fi.Name));
            }

            // Process subdirectories.
            foreach (DirectoryInfo diSourceSubDir in diSourceDir.GetDirectories())
            {
                // The recursive call creates this destination subfolder before copying into it.
                CopyDirectory(diSourceSubDir, new DirectoryInfo(Path.Combine(diDestDir.FullName, diSourceSubDir.Name)));
            }
        }

        public static bool DeleteFile(string filepath)
        {
            if (!File.Exists(filepath))
            {
                return false;
            }

            FileInfo info = new FileInfo(filepath);
            // Clearing ReadOnly keeps Delete from throwing UnauthorizedAccessException on
            // read-only files.
            info.Attributes = FileAttributes.Normal;
            info.Delete();

            return true;
        }

        public static bool DeleteDirectory(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return false;
            }

            // Files and subfolders go first because the non-recursive DirectoryInfo.Delete below
            // succeeds only on an empty folder.
            string[] entries = Directory.GetFiles(dir);
            foreach (var sub in entries)
            {
                // The return value is ignored; a file that vanished in the meantime simply returns
                // false.
                DeleteFile(sub);
            }

            entries = Directory.GetDirectories(dir);
            foreach (var sub in entries)
            {
                DeleteDirectory(sub);
            }

            DirectoryInfo info = new DirectoryInfo(dir);
            info.Attributes = FileAttributes.Normal;
            info.Delete();

            return true;
        }
    }
}
