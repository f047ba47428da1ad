using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Components
{
    /// <summary>
    /// Base of the user controls a subnavigation change can show
    /// (<see cref="Controls.Navigation.LeftNavigation.SubnavigationActionWillChangeEventArgs.ControlToDisplay"/>).
    /// </summary>
    public class DataMapperGuiComponentBase : UserControl
    {
    }
}
