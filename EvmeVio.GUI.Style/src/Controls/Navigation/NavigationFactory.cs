using System.IO;
using System.Xml.Serialization;
using EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation;
using EvmeVio.GUI.Style.Controls.Navigation.MainNavigation;

namespace EvmeVio.GUI.Style.Controls.Navigation
{
    /// <summary>
    /// Reads the navigation definitions shipped with the style: Config/mainnavigation.xml for the
    /// main menu and Config/&lt;id&gt;.xml for the subnavigation of a main menu entry.
    /// </summary>
    public static class NavigationFactory
    {
        private static readonly XmlSerializer SubnavigationSerializer = new XmlSerializer(typeof(SubNavigationConfiguration));
        private static readonly XmlSerializer MainNavigationSerializer = new XmlSerializer(typeof(MainNavigationConfiguration));

        /// <summary>
        /// An unknown or null id gives an empty subnavigation.
        /// </summary>
        public static SubNavigationConfiguration GetSubnavigation(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return SubNavigationConfiguration.Empty;
            }
            return (SubNavigationConfiguration) Read(id, SubnavigationSerializer) ?? SubNavigationConfiguration.Empty;
        }

        public static MainNavigationConfiguration GetMainNavigation()
        {
            return (MainNavigationConfiguration) Read("mainnavigation", MainNavigationSerializer) ?? MainNavigationConfiguration.Empty;
        }

        private static object Read(string id, XmlSerializer serializer)
        {
            using (Stream stream = typeof(NavigationFactory).Assembly.GetManifestResourceStream(typeof(NavigationFactory), "Config." + id + ".xml"))
            {
                return stream == null ? null : serializer.Deserialize(stream);
            }
        }
    }
}
