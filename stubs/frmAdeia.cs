// Stand-in for frmAdeia, the licence key dialog whose check is the maker's. A key box with OK and
// Cancel: an empty key is asked for again and every other key is refused, so frmAbout.LDT stays ""
// and the program stays an unlicensed trial.
using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    public class frmAdeia : Form
    {
        private TextBox txtKey = new TextBox();

        public frmAdeia()
        {
            Text = TranslateHelper.Translate("Enter License Key");
            ClientSize = new System.Drawing.Size(360, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            txtKey.SetBounds(12, 15, 336, 20);
            Button btnOK = new Button { Text = "OK" };
            btnOK.SetBounds(192, 50, 75, 26);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(273, 50, 75, 26);
            Controls.AddRange(new Control[] { txtKey, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtKey.Text.Trim() == string.Empty)
            {
                Module.ShowMessage("Please enter the License Key !");
            }
            else
            {
                Module.ShowError("Invalid License Key !");
            }
            txtKey.Focus();
        }
    }
}
