using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// The base class of the program's main forms.
    /// </summary>
    public class CustomForm : Form
    {
    }
}
