/*
 * Phases of a touch event: down, up or move.
 */
namespace EvmeVio.GUI.Controls.TouchControls
{
    public enum TouchMode
    {
        Down, Up, Move
    }
}
