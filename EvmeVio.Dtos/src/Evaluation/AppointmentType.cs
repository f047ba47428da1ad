/*
 * XML-mapped description of one appointment category, read as a Category item of
 * AppointmentTypeConfiguration. Flags and ids map to attributes, while title, participant limit,
 * mnemonic, export flag, article, colour, default duration and allowed resources map to child
 * elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvmeVio.Dtos.Evaluation
{
    public class AppointmentType
    {
        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlElement("Title")]
        public string Title { get; set; }

        [XmlAttribute("IsTitleEditable")]
        public bool IsTitleEditable { get; set; }

        /// <summary>
        /// Here and for RelatedCrmAddonType, RelatedArticle, HtmlColor and DefaultDurationTicks,
        /// the XML name differs from the property name, so renaming a property leaves the XML
        /// unchanged.
        /// </summary>
        [XmlAttribute("Visible")]
        public bool IsVisible { get; set; }

        [XmlAttribute("ReminderItemType")]
        public string ReminderItemType { get; set; }

        [XmlAttribute("IsAdminCategory")]
        public bool IsAdminCategory { get; set; }

        [XmlAttribute("HasParticipants")]
        public bool HasParticipants { get; set; }

        [XmlAttribute("HasProfileLock")]
        public bool HasProfileLock { get; set; }

        /// <summary>
        /// An absent MaximumParticipants element leaves 0.
        /// </summary>
        [XmlElement("MaximumParticipants")]
        public int MaximumParticipants { get; set; }

        [XmlAttribute("IsFixedParticipants")]
        public bool IsFixedParticipants { get; set; }

        [XmlAttribute("ResourceId")]
        public string ResourceId { get; set; }

        [XmlAttribute("CRMAddonType")]
        public string RelatedCrmAddonType { get; set; }

        [XmlAttribute("IgnoreSync")]
        public bool IgnoreSync { get; set; }

        [XmlElement("Mnemonic")]
        public string Mnemonic { get; set; }

        [XmlElement("IsExportAllowed")]
        public bool IsExportAllowed { get; set; }

        [XmlElement("Article")]
        public string RelatedArticle { get; set; }

        [XmlElement("Color")]
        public string HtmlColor { get; set; }

        /// <summary>
        /// Held as a plain long from the DefaultDuration element; no unit conversion happens here.
        /// </summary>
        [XmlElement("DefaultDuration")]
        public long DefaultDurationTicks { get; set; }

        /// <summary>
        /// Serialized as an AllowedResourceIds wrapper with one ResourceId child per entry. When
        /// the wrapper is absent, the list stays null.
        /// </summary>
        [XmlArray("AllowedResourceIds")]
        [XmlArrayItem("ResourceId")]
        public List<string> AllowedResourceIds { get; set; }
    }
}
