// Stand-in for DDay.iCal (not served): a named property with its parameters, and the property
// list of a component (every property that has no typed member, X- properties among them).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DDay.iCal
{
    public class CalendarProperty : ICalendarProperty
    {
        public CalendarProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public override string ToString()
        {
            return Name + ":" + Value;
        }
    }

    public class CalendarPropertyList : List<ICalendarProperty>, ICalendarPropertyList
    {
        public bool ContainsKey(string name)
        {
            return this.Any(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The first property of that name, or null.
        /// </summary>
        public ICalendarProperty this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public abstract class CalendarComponent : ICalendarComponent
    {
        protected CalendarComponent(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public ICalendarPropertyList Properties { get; } = new CalendarPropertyList();

        public void AddProperty(string name, string value)
        {
            Properties.Add(new CalendarProperty(name, value));
        }

        /// <summary>
        /// Sub-components this stand-in has no type for (kept and written back as read).
        /// </summary>
        internal List<Serialization.RawComponent> OtherComponents { get; } = new List<Serialization.RawComponent>();
    }
}
