/*
 * Whether a combo box picker is read-only or lets the user type.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.Pickers.ComboBoxAppearance
{
    public enum ComboBoxDisplayType
    {
        Readonly,
        Editable,
    }
}
