/*
 * Zips one whole folder into a single archive and returns true unless an exception propagates to
 * the caller.
 */
using Ionic.Zip;

namespace EmptyFolderCleaner
{
    class ZipHelper
    {
        public static bool ZipBackup(string zipfile, string folder)
        {
            using (ZipFile zip = new ZipFile(zipfile))
            {
                zip.UseUnicodeAsNecessary = true;
                zip.AddDirectory(folder);
                zip.Save();
            }

            return true;
        }
    }
}
