/*
 * Handler for a selected document, passing only its id.
 */
namespace EvmeVio.GUI.Controls.Printing
{
    public delegate void DocumentSelectedEventHander(string id);
}
