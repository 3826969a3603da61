using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// A message with a box of details, such as the errors of a scan or a delete run.
    /// </summary>
    public partial class frmMessage : Form
    {
        public frmMessage()
        {
            InitializeComponent();
            this.Text = Module.ShortApplicationTitle;
        }
    }
}
