using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.TouchControls
{
    /// <summary>
    /// Text box of the screens (name from the on-screen keyboard it serves on touch devices); callers
    /// use it as a plain <see cref="TextBox"/>.
    /// </summary>
    public class OskTextBox : TextBox
    {
    }
}
