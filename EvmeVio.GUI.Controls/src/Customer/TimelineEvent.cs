/*
 * Handler for a selected timeline entry, passing only its id.
 */
namespace EvmeVio.GUI.Controls.Customer
{
    public delegate void TimelineEventEntrySelectedEventHandler(object sender, string id);
}
