using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// A non-modal window for entering a list of folders, one a line. OK keeps the lines in Lines
    /// and hides the window; Cancel or closing it leaves Cancelled set.
    /// </summary>
    public partial class frmMultipleFiles : Form
    {
        public static string[] Lines = new string[0];

        public bool Cancelled = true;

        public frmMultipleFiles()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Lines = txtLines.Lines;
            Cancelled = false;
            this.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;
            this.Hide();
        }
    }
}
