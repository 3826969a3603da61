using System;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// A CheckBox that shows its text as a tooltip.
    /// </summary>
    public class CheckBoxToolTip : CheckBox
    {
        private ToolTip toolTip = new ToolTip();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            toolTip.SetToolTip(this, Text);
        }
    }
}
