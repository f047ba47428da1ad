/*
 * Drop-down content contract: get or set the selected value and ask its holder to close.
 */
namespace EvmeVio.GUI.Controls.Common.Pickers
{
    public interface IDropDownUI
    {
        event System.EventHandler CloseDropDownHolder;
        object GetSelectedValue();
        void SetSelectedValue(object value);
    }
}
