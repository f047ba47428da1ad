using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Calendar
{
    /// <summary>
    /// Data for the item events of the calendar (selected, clicked, dates changed, dragged, ...).
    /// </summary>
    public class CalendarItemEventArgs : EventArgs
    {
        public CalendarItemEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    /// <summary>
    /// Data for the item events that can be cancelled (creating, deleting); also used by ItemCreated.
    /// </summary>
    public class CalendarItemCancelEventArgs : CancelEventArgs
    {
        public CalendarItemCancelEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    /// <summary>
    /// Data for every drawing call of a calendar renderer: the calendar, the graphics and the area
    /// to paint.
    /// </summary>
    public class CalendarRendererEventArgs : EventArgs
    {
        public CalendarRendererEventArgs(Calendar calendar, Graphics g, Rectangle clip)
        {
            Calendar = calendar;
            Graphics = g;
            ClipRectangle = clip;
        }

        /// <summary>
        /// Copies the calendar, graphics and clip of another drawing call.
        /// </summary>
        public CalendarRendererEventArgs(CalendarRendererEventArgs original)
            : this(original.Calendar, original.Graphics, original.ClipRectangle)
        {
        }

        public Calendar Calendar { get; private set; }

        public Graphics Graphics { get; private set; }

        public Rectangle ClipRectangle { get; private set; }
    }

    /// <summary>
    /// A box with text to draw (day header, day name header).
    /// </summary>
    public class CalendarRendererBoxEventArgs : CalendarRendererEventArgs
    {
        public CalendarRendererBoxEventArgs(CalendarRendererEventArgs original, Rectangle bounds, string text, TextFormatFlags flags)
            : base(original)
        {
            Bounds = bounds;
            Text = text;
            Format = flags;
            Font = original.Calendar.Font;
            TextColor = Color.Black;
        }

        public CalendarRendererBoxEventArgs(CalendarRendererEventArgs original, Rectangle bounds, string text)
            : this(original, bounds, text, TextFormatFlags.Default)
        {
        }

        public Rectangle Bounds { get; set; }

        public string Text { get; set; }

        public Font Font { get; set; }

        public TextFormatFlags Format { get; set; }

        public Color TextColor { get; set; }
    }

    public class CalendarRendererDayEventArgs : CalendarRendererEventArgs
    {
        public CalendarRendererDayEventArgs(CalendarRendererEventArgs original, CalendarDay day)
            : base(original)
        {
            Day = day;
        }

        public CalendarDay Day { get; private set; }
    }

    public class CalendarRendererItemEventArgs : CalendarRendererEventArgs
    {
        public CalendarRendererItemEventArgs(CalendarRendererEventArgs original, CalendarItem item)
            : base(original)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    /// <summary>
    /// One of the rectangles an item is drawn in (an item over several days has one per day).
    /// </summary>
    public class CalendarRendererItemBoundsEventArgs : CalendarRendererItemEventArgs
    {
        public CalendarRendererItemBoundsEventArgs(CalendarRendererItemEventArgs original, Rectangle bounds, bool isFirst, bool isLast)
            : base(original, original.Item)
        {
            Bounds = bounds;
            IsFirst = isFirst;
            IsLast = isLast;
        }

        public Rectangle Bounds { get; private set; }

        public bool IsFirst { get; private set; }

        public bool IsLast { get; private set; }
    }

    /// <summary>
    /// A time unit to draw; also the data of Calendar.TimeScaleSelected.
    /// </summary>
    public class CalendarRendererTimeUnitEventArgs : CalendarRendererEventArgs
    {
        public CalendarRendererTimeUnitEventArgs(CalendarRendererEventArgs original, CalendarTimeScaleUnit unit)
            : base(original)
        {
            Unit = unit;
        }

        public CalendarTimeScaleUnit Unit { get; private set; }
    }
}
