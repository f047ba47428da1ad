namespace EvmeVio.GUI.Controls.TouchControls
{
    /// <summary>
    /// Text box for touch input; behaves as an <see cref="OskTextBox"/>.
    /// </summary>
    public class TouchTextBox : OskTextBox
    {
    }
}
