/*
 * A picker exposes its appearance and the adapter that displays it; the enum lists the supported
 * appearances.
 */
namespace EvmeVio.GUI.Controls.Common.Pickers
{
    public interface IPickerControl
    {
        PickerAppearance Appearance { get; set; }
        IPickerDisplayAdapter DisplayAdapter { get; set; }
    }

    public enum PickerAppearance
    {
        ComboBox,
        EditableComboBox,
        CheckButton,
        Custom
    }
}
