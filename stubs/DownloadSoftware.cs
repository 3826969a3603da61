// Stand-in for the maker's advertising menu (DownloadSoftwareToolStripMenuItem and
// DownloadSuggestionsHelper): a plain menu item, and a helper that adds no suggestions.
using System.Windows.Forms;

namespace com.softpcapps.download_software
{
    public class DownloadSoftwareToolStripMenuItem : ToolStripMenuItem
    {
    }
}

namespace EmptyFolderCleaner
{
    public class DownloadSuggestionsHelper
    {
        public void SetupDownloadMenuItems(ToolStripMenuItem menuItem)
        {
        }
    }
}
