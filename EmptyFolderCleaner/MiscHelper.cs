using System;

namespace EmptyFolderCleaner
{
    class MiscHelper
    {
        /// <summary>
        /// Ends a helper process that is still deleting when the program exits, as DeleteHelper
        /// does before a new run.
        /// </summary>
        public static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            if (DeleteHelper.proc != null)
            {
                try
                {
                    DeleteHelper.proc.Kill();
                }
                catch { }
            }
        }
    }
}
