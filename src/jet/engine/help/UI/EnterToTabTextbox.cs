using System.Windows.Forms;

namespace jet.engine.help.UI
{
    /// <summary>
    /// A TextBox in which Enter moves to the next control, as Tab does.
    /// </summary>
    public class EnterToTabTextbox : TextBox
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
                keyData = Keys.Tab;
            return base.ProcessDialogKey(keyData);
        }
    }
}
