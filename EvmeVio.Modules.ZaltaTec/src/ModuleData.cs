/*
 * Holds one persisted ZaltaTec record and writes it out as an XML element together with its
 * images. The DataTable and DataField attributes map the public fields to database columns. Each
 * field starts at -1 to mean "not set". The enum values are stored as plain ints, and typed
 * properties cast them to and from the enums. AbstractContentAsXmlNode turns the values into
 * attributes and adds a pie chart and fixed resource images to a shared dictionary; the chart is
 * drawn by RenderCake.
 */
namespace EvmeVio.Modules.ZaltaTec
{
    using System;
    using System.Xml;
    using EvmeVio.Application;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.Database.Attributes;
    using EvmeVio.Application.Modules;
    using System.Drawing;
    using System.Collections.Generic;
    using EvmeVio.Application.Tools.Imaging;
    using System.Globalization;

    [DataTable("ZaltaTec")]
    public class ModuleData : AbstractModuleData
    {
        #region fields

        /// <summary>
        /// The percentages are given on a 0 to 100 scale, because RenderCake divides them by 100 to
        /// get pie fractions.
        /// </summary>
        [DataField("CarbsPercentage", false, DataFieldTypes.Double)]
        public double CarboHydratePercentage = -1;

        [DataField("ProtsPercentage", false, DataFieldTypes.Double)]
        public double ProteinePercentage = -1;

        [DataField("FatPercentage", false, DataFieldTypes.Double)]
        public double FatPercentage = -1;

        /// <summary>
        /// Each of these int fields defaults to -1, which casts to the Undefined member of its
        /// enum.
        /// </summary>
        [DataField("RecomdSports", false, DataFieldTypes.Integer)]
        public int RecommendedSportsTypeIntCoded = -1;

        [DataField("MetaType", false, DataFieldTypes.Integer)]
        public int MetaTypeIntCoded = -1;

        [DataField("SportsIntensity", false, DataFieldTypes.Integer)]
        public int SportsIntensityIntCoded = -1;

        [DataField("Ratio", false, DataFieldTypes.Integer)]
        public int RatioIntCoded = -1;

        #endregion

        /// <summary>
        /// Numbering matters: the export builds image keys from these values, and 0 to 3 must match
        /// zaltatec_type_0 to zaltatec_type_3.
        /// </summary>
        public enum MetaTypes
        {
            Alpha = 0,
            Beta = 1,
            Gamma = 2,
            Delta = 3,
            Undefined = -1
        };

        public enum RecommendedSportsTypes
        {
            Undefined = -1,
            Speed = 0,
            Endurance = 1
        };

        public enum SportsIntensities
        {
            Undefined = -1,
            Light = 0,
            Medium = 1,
            Strong = 2,
        };

        public enum RatioTypes
        {
            Undefined = -1,
            Ratio2To1 = 0,
            Ratio3To1 = 1,
            Ratio5To1 = 2,
        };

        /// <summary>
        /// The cast does not check the value, so a stored int with no matching member, such as 7,
        /// still casts. ToString later writes it as "7".
        /// </summary>
        public MetaTypes MetaType
        {
            //Getter and setter are wrapping the integer value, modivied by the database access
            get { return (MetaTypes)this.MetaTypeIntCoded; }
            set { this.MetaTypeIntCoded = (Int32)value; }
        }

        public RecommendedSportsTypes RecommendedSportsType
        {
            get { return (RecommendedSportsTypes)RecommendedSportsTypeIntCoded; }
            set { RecommendedSportsTypeIntCoded = (Int32)value; }
        }

        public SportsIntensities SportsIntensity
        {
            get { return (SportsIntensities)SportsIntensityIntCoded; }
            set { SportsIntensityIntCoded = (Int32)value; }
        }

        public RatioTypes Ratio
        {
            get { return (RatioTypes)RatioIntCoded; }
            set { RatioIntCoded = (Int32)value; }
        }

        /// <summary>
        /// Fills the shared images dictionary; Dictionary.Add throws on a duplicate key, so calling
        /// this twice with the same dictionary fails on the fixed zaltatec_ keys.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<String, Image> images)
        {
            XmlElement root = doc.CreateElement("dataitem");

            // Enum ToString writes the member name, such as "Gamma", not the number.
            root.SetAttribute("MetaType", MetaType.ToString());

            // InvariantCulture keeps the decimal point fixed, so 12.5 is written as "12.5"
            // whatever the current culture is.
            root.SetAttribute("CarbsPercentage", CarboHydratePercentage.ToString(CultureInfo.InvariantCulture));
            // These colours match the slice colours in RenderCake: green for carbs, red for
            // proteins, blue for fat.
            root.SetAttribute("CarbsColor", ColorTranslator.ToHtml(Color.Green));
            root.SetAttribute("ProtsPercentage", ProteinePercentage.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("ProtsColor", ColorTranslator.ToHtml(Color.Red));
            root.SetAttribute("FatPercentage", FatPercentage.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("FatColor", ColorTranslator.ToHtml(Color.Blue));
            root.SetAttribute("RecommendedSportsType", RecommendedSportsType.ToString());
            // The sports intensity is exported under the attribute name "Manifestation".
            root.SetAttribute("Manifestation", SportsIntensity.ToString());
            root.SetAttribute("Ratio", Ratio.ToString());

            
            // The pie image is keyed by the module ID, and the cakeDiagram attribute points to
            // that same key.
            String id = module.ID;
            images.Add(id, RenderCake(CarboHydratePercentage, ProteinePercentage, FatPercentage));
            root.SetAttribute("cakeDiagram", id);

            // The resource numbers are one higher than the keys: zaltatec_1 is stored as
            // zaltatec_type_0, and so on up to zaltatec_4 as zaltatec_type_3.
            images.Add("zaltatec_type_0", EvmeVio.Modules.ZaltaTec.Properties.Resources.zaltatec_1);
            images.Add("zaltatec_type_1", EvmeVio.Modules.ZaltaTec.Properties.Resources.zaltatec_2);
            images.Add("zaltatec_type_2", EvmeVio.Modules.ZaltaTec.Properties.Resources.zaltatec_3);
            images.Add("zaltatec_type_3", EvmeVio.Modules.ZaltaTec.Properties.Resources.zaltatec_4);
            // An Undefined type gives "zaltatec_type_-1", a key that is never added here.
            root.SetAttribute("MetaTypeImage", "zaltatec_type_" + ((Int32)MetaType).ToString());
            // The logo is added to the dictionary, but no attribute in this element refers to it.
            images.Add("zaltatec_logo", EvmeVio.Modules.ZaltaTec.Properties.Resources.zaltatec_fitness);
            
            return root;
        }

        private static Image RenderCake(
            Double carboHydratePercentage, 
            Double proteinePercentage, 
            Double fatPercentage)
        {
            // Percentages become fractions, so 50, 30 and 20 turn into 0.5, 0.3 and 0.2.
            List<Double> values = new List<Double>();
            values.Add(carboHydratePercentage / 100);
            values.Add(proteinePercentage / 100);
            values.Add(fatPercentage / 100);

            List<Color> colors = new List<Color>();
            colors.Add(Color.Green);
            colors.Add(Color.Red);
            colors.Add(Color.Blue);

            // The colours and values line up by index, so slice i is drawn in colour i. The image
            // is 600 by 600.
            return PieRenderer.CreatePieDiagram(600, 600, 3f, colors, values, true);
        }
    }
}
