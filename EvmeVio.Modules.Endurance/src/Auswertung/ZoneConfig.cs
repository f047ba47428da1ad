/*
 * Holds XML-serialized settings for five zones (Recom and GA1 to GA4), each stored as a lower
 * bound, an upper bound, an integer source code and a display name. ToZoneTypes copies each group
 * into the matching member of a new DiagrammDataResult.ZoneTypes and turns the source code into
 * two opposite flags.
 */
using System.Xml.Serialization;

namespace EvmeVio.Modules.Endurance.Auswertung
{
    /// <summary>
    /// Each field below maps to an attribute of the "module" element, so changing an attribute
    /// string stops existing files from filling that field.
    /// </summary>
    [XmlRoot("module")]
    public class ZoneConfig
    {
        [XmlAttribute("RecomLower")]
        public double RecomLower;
        [XmlAttribute("RecomUpper")]
        public double RecomUpper;
        /// <summary>
        /// When the attribute is absent, XmlSerializer leaves this at 0, which ToZoneTypes treats
        /// like any value other than 1.
        /// </summary>
        [XmlAttribute("RecomSource")]
        public int RecomSource;
        [XmlAttribute("RecomName")]
        public string RecomName;

        /// <summary>
        /// The GA1 to GA4 groups follow the same four-field layout as Recom and are converted the
        /// same way.
        /// </summary>
        [XmlAttribute("GA1Lower")]
        public double GA1Lower;
        [XmlAttribute("GA1Upper")]
        public double GA1Upper;
        [XmlAttribute("GA1Source")]
        public int GA1Source;
        [XmlAttribute("GA1Name")]
        public string GA1Name;

        [XmlAttribute("GA2Lower")]
        public double GA2Lower;
        [XmlAttribute("GA2Upper")]
        public double GA2Upper;
        [XmlAttribute("GA2Source")]
        public int GA2Source;
        [XmlAttribute("GA2Name")]
        public string GA2Name;

        [XmlAttribute("GA3Lower")]
        public double GA3Lower;
        [XmlAttribute("GA3Upper")]
        public double GA3Upper;
        [XmlAttribute("GA3Source")]
        public int GA3Source;
        [XmlAttribute("GA3Name")]
        public string GA3Name;

        [XmlAttribute("GA4Lower")]
        public double GA4Lower;
        [XmlAttribute("GA4Upper")]
        public double GA4Upper;
        [XmlAttribute("GA4Source")]
        public int GA4Source;
        [XmlAttribute("GA4Name")]
        public string GA4Name;

        /// <summary>
        /// The same steps repeat for each zone: bounds and name are copied unchanged, and then the
        /// two source flags are set.
        /// </summary>
        private DiagrammDataResult.ZoneTypes ToZoneTypes()
        {
            DiagrammDataResult.ZoneTypes zones = new DiagrammDataResult.ZoneTypes();

            zones.Recom.lowerBound = this.RecomLower;
            zones.Recom.upperBound = this.RecomUpper;
            zones.Recom.Zonename = this.RecomName;
            // Only a source of exactly 1 sets fromIANS; for example, 0, 2 or -1 all leave it
            // false.
            if (this.RecomSource == 1)
                zones.Recom.fromIANS = true;
            else
                zones.Recom.fromIANS = false;
            // fromIAS is always the negation, so exactly one flag is true; for example,
            // RecomSource 2 gives fromIANS false and fromIAS true.
            zones.Recom.fromIAS = !zones.Recom.fromIANS;


            zones.GA1.lowerBound = this.GA1Lower;
            zones.GA1.upperBound = this.GA1Upper;
            zones.GA1.Zonename = this.GA1Name;
            if (this.GA1Source == 1)
                zones.GA1.fromIANS = true;
            else
                zones.GA1.fromIANS = false;
            zones.GA1.fromIAS = !zones.GA1.fromIANS;

            zones.GA2.lowerBound = this.GA2Lower;
            zones.GA2.upperBound = this.GA2Upper;
            zones.GA2.Zonename = this.GA2Name;
            if (this.GA2Source == 1)
                zones.GA2.fromIANS = true;
            else
                zones.GA2.fromIANS = false;
            zones.GA2.fromIAS = !zones.GA2.fromIANS;

            zones.GA3.lowerBound = this.GA3Lower;
            zones.GA3.upperBound = this.GA3Upper;
            zones.GA3.Zonename = this.GA3Name;
            if (this.GA3Source == 1)
                zones.GA3.fromIANS = true;
            else
                zones.GA3.fromIANS = false;
            zones.GA3.fromIAS = !zones.GA3.fromIANS;

            zones.GA4.lowerBound = this.GA4Lower;
            zones.GA4.upperBound = this.GA4Upper;
            zones.GA4.Zonename = this.GA4Name;
            if (this.GA4Source == 1)
                zones.GA4.fromIANS = true;
            else
                zones.GA4.fromIANS = false;
            zones.GA4.fromIAS = !zones.GA4.fromIANS;

            return zones;
        }
    }
}
