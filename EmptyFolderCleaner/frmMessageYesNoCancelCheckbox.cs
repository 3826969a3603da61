using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// A question answered Yes, No or Cancel; ShowDialog returns the answer. The check box shows
    /// only when its text is given.
    /// </summary>
    public partial class frmMessageYesNoCancelCheckbox : Form
    {
        public frmMessageYesNoCancelCheckbox(string text, string checkboxText, string title)
        {
            InitializeComponent();
            this.lblMsg.Text = text;
            this.chkOption.Text = checkboxText;
            this.chkOption.Visible = checkboxText != string.Empty;
            this.Text = title;
        }
    }
}
