using System.Drawing;
using System.Linq;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Customer.CustomerTimelineEventBuilder
{
    /// <summary>
    /// The builders CustomerTimeline finds by name ("&lt;TypeId&gt;TimelineEventBuilder") for the top-level
    /// history items: one pin on the item's day, its day line in the colour of the item's kind. No pin
    /// images ship, so each pin is the blank placeholder image (NoImage).
    /// </summary>
    internal abstract class HistoryTimelineEventBuilder : ICustomerTimelineEventBuilder
    {
        protected abstract Color Color { get; }

        /// <summary>
        /// Therapy elements open the therapy tab when selected.
        /// </summary>
        protected virtual bool IsTherapyElement(ICustomerHistoryItem item)
        {
            return false;
        }

        public TimelineEvent CreateEvent(ICustomerHistoryItem item)
        {
            return new TimelineEvent(item.Id, item.Created, GUITools.GetImage("internal::NoImage"), Color)
            {
                IsTherapyElement = IsTherapyElement(item)
            };
        }
    }

    internal class CheckUpTimelineEventBuilder : HistoryTimelineEventBuilder
    {
        protected override Color Color => EvmeVioStyle.Green;
    }

    internal class AppointmentTimelineEventBuilder : HistoryTimelineEventBuilder
    {
        protected override Color Color => EvmeVioStyle.DarkBlue;
    }

    internal class OtherTimelineEventBuilder : HistoryTimelineEventBuilder
    {
        protected override Color Color => EvmeVioStyle.Gray_50;
    }

    /// <summary>
    /// Journaled reminders: the therapy history (CustomerHistoryBuilder).
    /// </summary>
    internal class TaskTimelineEventBuilder : HistoryTimelineEventBuilder
    {
        protected override Color Color => EvmeVioStyle.EvmeVio_reha_100;

        protected override bool IsTherapyElement(ICustomerHistoryItem item)
        {
            return true;
        }
    }

    /// <summary>
    /// Customer file entries; those marked as therapy items (attribute isTherapyItem) belong to the therapy history.
    /// </summary>
    internal class ManualEntryTimelineEventBuilder : HistoryTimelineEventBuilder
    {
        protected override Color Color => EvmeVioStyle.LightBlue;

        protected override bool IsTherapyElement(ICustomerHistoryItem item)
        {
            return ((AbstractCustomerHistoryItem)item).CustomAttributes.Any(a => a.Key == "isTherapyItem" && a.Value == "true");
        }
    }
}
