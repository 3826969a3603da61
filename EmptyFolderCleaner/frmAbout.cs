using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// Shows the program's title, version and licence state.
    /// </summary>
    public partial class frmAbout : Form
    {
        /// <summary>
        /// The licence data; "" means unlicensed, and the title then says trial. Nothing here sets
        /// it.
        /// </summary>
        public static string LDT = "";

        public frmAbout()
        {
            InitializeComponent();
            this.Text = Module.ShortApplicationTitle;
            lblTitle.Text = Module.ShortApplicationTitle;
            lblVersion.Text = typeof(frmAbout).Assembly.GetName().Version.ToString();
            lblLicense.Text = LDT == string.Empty ? TranslateHelper.Translate("Trial Version - Unlicensed - Please Buy !") : LDT;
        }
    }
}
