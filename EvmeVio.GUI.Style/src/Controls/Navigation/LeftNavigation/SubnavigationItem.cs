/*
 * XML-serialisable description of one subnavigation menu: a root element with an optional default
 * item id and a mixed list of headline and item elements. Each item gives an id, an action, text
 * and icon keys, and visibility and rights settings. Attributes left out of the XML keep the field
 * defaults below.
 */
namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("subnavigation")]
    public class SubNavigationConfiguration
    {
        [XmlAttribute("defaultItem")]
        public string DefaultItem;
        /// <summary>
        /// Headline and item elements land in one list in document order; CreateMenu only uses the
        /// SubnavigationItem entries.
        /// </summary>
        [XmlElement("headline", typeof(HeadlineConfiguration)), XmlElement("item", typeof(SubnavigationItem))]
        public List<object> Items;

        public static SubNavigationConfiguration Empty
        {
            get
            {
                // Returns a new instance on each call, with an empty item list rather than null.
                return new SubNavigationConfiguration { DefaultItem = null, Items = new List<object>() };
            }
        }
    }

    public class HeadlineConfiguration
    {
        [XmlAttribute("textKey")]
        public string TextKey;
        [XmlAttribute("minRight")]
        public string MinRight = "GU";
        [XmlAttribute("licenseType")]
        public string LicenseType = NavigationRights.ALL_TYPES;
    }

    public class SubnavigationItem
    {
        [XmlAttribute("id")]
        public string Id;
        /// <summary>
        /// Holds a text key that the menu looks up in the navigation dictionary, not display text.
        /// </summary>
        [XmlAttribute("textKey")]
        public string Text;
        [XmlAttribute("descriptionKey")]
        public string DescriptionKey;
        [XmlAttribute("iconKey")]
        public string IconKey;
        [XmlAttribute("iconKeySelected")]
        public string IconKeySelected;
        [XmlAttribute("action")]
        public string Action;
        /// <summary>
        /// Null means the item is not gated by an application setting.
        /// </summary>
        [XmlAttribute("visibleSwitchParameter")]
        public string VisibleSwitchParameter = null;
        [XmlAttribute("minRight")]
        public string MinRight = "GU";
        [XmlAttribute("licenseType")]
        public string LicenseType = NavigationRights.ALL_TYPES;
        [XmlAttribute("isModal")]
        public bool IsModal = true;
    }
}
