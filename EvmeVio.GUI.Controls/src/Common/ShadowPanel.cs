/*
 * Adds the Win32 drop-shadow class style to the panel's creation parameters, so the system draws a
 * shadow beneath the panel's window.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common
{
    public class ShadowPanel : Panel
    {
        private const int CS_DROPSHADOW = 0x20000;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }
    }

}
