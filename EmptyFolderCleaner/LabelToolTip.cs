using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// A Label that shows its text as a tooltip, so text cut off by the label's size can be read.
    /// </summary>
    public class LabelToolTip : Label
    {
        private ToolTip toolTip = new ToolTip();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            toolTip.SetToolTip(this, Text);
        }
    }
}
