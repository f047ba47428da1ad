namespace EvmeVio.Application.Calendar
{
    using System.Configuration;
    using System.IO;
    using System.Xml;
    using EvmeVio.Application.Calendar.Configuration;

    /// <summary>
    /// Handles the custom calendar section in the EvmeVio.Application.dll.config file.
    /// </summary>
    public class CalendarConfigurationSectionHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// Creates the specified configuration section.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="configContext">The configuration context.</param>
        /// <param name="section">The section.</param>
        /// <returns>the calendar customer property to use in the program. Either the default or a custom one, if loaded.</returns>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // An absolute XPath is used, so this expects the section element to be named
            // "calendar".
            XmlNode node = section.SelectSingleNode("/calendar/configPath");

            if (node == null)
            {
                // Without configPath the built-in defaults are used; otherwise the referenced file
                // must exist, or reading it throws.
                return new CalendarDefaultConfiguration();
            }

            return CalendarDefaultConfiguration.FromXml(File.ReadAllText(ApplicationHelperTools.ProcessPath(node.InnerText)));
        }
    }
}
