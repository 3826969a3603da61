using System.IO;

namespace EmptyFolderCleaner
{
    class ArgsParser
    {
        /// <summary>
        /// Each argument that names an existing folder becomes a folder to scan at start; the
        /// others, such as "portable", are left to the code that reads them.
        /// </summary>
        public static void ParseArgs(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string dir = args[i].Trim('"');
                if (Directory.Exists(dir) && Module.InitialDirectories.IndexOf(dir) < 0)
                {
                    Module.InitialDirectories.Add(dir);
                }
            }
        }
    }
}
