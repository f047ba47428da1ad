/*
 * Selectable element contracts: a selected flag and bounds, plus, for calendar elements, their
 * calendar, date and ordering among each other.
 */
using System.Drawing;

namespace EvmeVio.GUI.Controls.Calendar
{
    public interface ISelectableElement
    {
        bool Selected { get; }
        Rectangle Bounds { get; }
    }

    public interface ICalendarSelectableElement : ISelectableElement, System.IComparable<ICalendarSelectableElement>
    {
        Calendar Calendar { get; }
        System.DateTime Date { get; }
    }
}
