using System;
using System.Drawing;

namespace EvmeVio.GUI.Controls.Customer.CustomerTimelineEventBuilder
{
    /// <summary>
    /// One pin of the customer timeline: the history item's id, the day it stands on, the pin image
    /// drawn above the day line and the colour of that day's line.
    /// </summary>
    public class TimelineEvent
    {
        public TimelineEvent(string id, DateTime eventDate, Image pinImage, Color color)
        {
            Id = id;
            EventDate = eventDate;
            PinImage = pinImage;
            Color = color;
        }

        public string Id { get; private set; }

        public DateTime EventDate { get; private set; }

        public Image PinImage { get; private set; }

        public Color Color { get; private set; }

        /// <summary>
        /// Marks an event of the therapy history; selecting it opens the therapy tab.
        /// </summary>
        public bool IsTherapyElement { get; set; }
    }
}
