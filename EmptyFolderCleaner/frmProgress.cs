using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// Shows the progress of a delete run and the seconds it has taken.
    /// </summary>
    public partial class frmProgress : Form
    {
        public static frmProgress Instance = null;

        public int Secs = 0;

        /// <summary>
        /// The main window shows it with itself as the owner.
        /// </summary>
        public frmProgress(frmMain owner)
        {
            InitializeComponent();
            this.Text = Module.ShortApplicationTitle;
            Instance = this;
        }

        private void timTime_Tick(object sender, EventArgs e)
        {
            Secs++;
            lblTime.Text = TimeSpan.FromSeconds(Secs).ToString();
        }

        /// <summary>
        /// Called from the worker that reads the helper's progress file; moves the bar one step on
        /// the UI thread.
        /// </summary>
        public void IncreaseProgress()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(IncreaseProgress));
            }
            else if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value++;
            }
        }

        public void HideForm()
        {
            timTime.Enabled = false;
            this.Hide();
        }
    }
}
