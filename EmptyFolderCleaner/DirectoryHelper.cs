using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// Moves or copies folder trees.
    /// </summary>
    class DirectoryHelper
    {
        /// <summary>
        /// Moves a Directory
        /// </summary>
        /// <param name="strSourceDir"></param>
        /// <param name="strDestDir"></param>
        /// <param name="bDelSource"></param>
        public static void MoveDirectory(string strSourceDir, string strDestDir, Boolean bDelSource)
        {
            // A missing source is silently ignored.
            if (Directory.Exists(strSourceDir))
            {
                // Directory.Move cannot cross volumes. On the same root the source is moved when
                // bDelSource is set; otherwise it is copied and kept.
                if (bDelSource && Directory.GetDirectoryRoot(strSourceDir) == Directory.GetDirectoryRoot(strDestDir))
                {
                    Directory.Move(strSourceDir, strDestDir);
                }
                else
                {
                    try
                    {
                        // The source is deleted only after the whole copy succeeded. A failed copy
                        // leaves a partial destination.
                        CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));
                        if (bDelSource) Directory.Delete(strSourceDir, true);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies the files of each folder before recursing into its subfolders. CopyTo does not
        /// overwrite, so an existing destination file throws.
        /// </summary>
        public static void CopyDirectory(DirectoryInfo diSourceDir, DirectoryInfo diDestDir)
        {
            if (!diDestDir.Exists) diDestDir.Create();

            FileInfo[] fileInfos = diSourceDir.GetFiles();
            //loop through the files and copy to new dir
            foreach (FileInfo fi in fileInfos)
            {
                fi.CopyTo(Path.Combine(diDestDir.FullName, fi.Name));
            }

            DirectoryInfo[] diSubDirs = diSourceDir.GetDirectories();
            foreach (DirectoryInfo di in diSubDirs)
            {
                //recurisvely call copying method for the sub dir
                CopyDirectory(di, new DirectoryInfo(Path.Combine(diDestDir.FullName, di.Name)));
            }
        }

    }
}
