/*
 * Dialog submit handler type and the built-in beep sounds.
 */
namespace EvmeVio.GUI.Controls
{
    public delegate void EvmeVioDialogSubmitEventHandler(EvmeVioDialog sender, SubmitEventArgs args);

    public enum Sounds
    {
        Beep1,
        Beep2,
        Beep3,
    }
}
