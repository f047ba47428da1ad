/*
 * Declares three letter-chooser types with no explicit values, so Filter, Scroll and
 * KeyboardChooser are 0, 1 and 2.
 */
namespace EvmeVio.GUI.Controls.Common.SearchList
{
    public enum LetterChooserTypes
    {
        Filter,
        Scroll,
        KeyboardChooser
    }
}
