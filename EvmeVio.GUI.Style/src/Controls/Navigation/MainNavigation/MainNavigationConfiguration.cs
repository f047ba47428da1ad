namespace EvmeVio.GUI.Style.Controls.Navigation.MainNavigation
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// XML main menu definition: one item per main menu entry, each naming the subnavigation shown
    /// beside it and the action form shown when it is chosen.
    /// </summary>
    [XmlRoot("mainnavigation")]
    public class MainNavigationConfiguration
    {
        [XmlAttribute("defaultItem")]
        public string DefaultItem;
        [XmlElement("item")]
        public List<MainNavigationItem> Items;

        public static MainNavigationConfiguration Empty
        {
            get
            {
                return new MainNavigationConfiguration { DefaultItem = null, Items = new List<MainNavigationItem>() };
            }
        }
    }

    public class MainNavigationItem
    {
        [XmlAttribute("id")]
        public string Id;
        [XmlAttribute("textKey")]
        public string Text;
        [XmlAttribute("subnavigation")]
        public string Subnavigation;
        /// <summary>
        /// Assembly qualified type name of the action form, e.g.
        /// "EvmeVio.GUI.Controls.MainFrame.HomeControl, EvmeVio.GUI.Controls".
        /// </summary>
        [XmlAttribute("actionForm")]
        public string ActionForm;
        [XmlAttribute("minRight")]
        public string MinRight = "GU";
        [XmlAttribute("licenseType")]
        public string LicenseType = NavigationRights.ALL_TYPES;
    }
}
