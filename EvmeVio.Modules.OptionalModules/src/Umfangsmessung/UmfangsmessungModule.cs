/*
 * Records body circumference measurements (chest, waist, hip, neck and left and right limbs) for
 * each check, and derives from them a waist-to-hip ratio and gender-specific scale values. The
 * scale bands come from the module's XML configuration, which Configure deserializes into a static
 * field that Calculator reads. Module wires its watchers into its UI and the broker, and offers
 * other modules the customer's latest stored waist. ModuleData is the persisted record: it imports
 * legacy data, exports itself as XML with rendered scale bitmaps, and supplies WHR values for
 * reports. Throughout, -1 stands for a missing value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;

namespace EvmeVio.Modules.OptionalModules.Umfangsmessung
{
    /// <summary>
    /// Every method takes -1 as "no value" and returns -1 for it, so calls can be chained: a -1
    /// from GetWHR makes GetScaleValueWHR return -1 as well.
    /// </summary>
    public static class Calculator
    {
        public static double GetWHR(double taille, double huefte)
        {
            if (taille == -1 || huefte == -1)
                return -1;
            // The ratio is rounded to two decimals, e.g. 85 / 97 = 0.876… becomes 0.88.
            return Math.Round((double) taille/(double) huefte, 2);
        }

        /// <summary>
        /// Gender 0 matches "m" entries and 1 matches "f" entries; any other gender finds nothing.
        /// The first matching entry in configuration order wins. Min is inclusive, Max is
        /// exclusive, and a -1 bound leaves that side open, so an entry with both bounds -1 never
        /// matches. Example: with m [-1, 0.9) and m [0.9, -1), a ratio of 0.9 hits the second
        /// entry. The result is also -1 before any configuration is loaded.
        /// </summary>
        public static int GetScaleValueWHR(double whr, int gender)
        {
            if (whr == -1)
                return -1; // alle Werte unbrauchbar
            var cfg = Module.Configuration;

            if (cfg == null)
                return -1;

            foreach (var scaleValue in cfg.ScaleWHR)
            {
                if ((gender == 0 && scaleValue.Gender == "m") || (gender == 1 && scaleValue.Gender == "f"))
                {
                    if ((scaleValue.Min != -1 && whr >= scaleValue.Min && scaleValue.Max != -1 && whr < scaleValue.Max)
                        || (scaleValue.Min == -1 && scaleValue.Max != -1 && whr < scaleValue.Max)
                        || (scaleValue.Min != -1 && whr >= scaleValue.Min && scaleValue.Max == -1))
                    {
                        return scaleValue.Value;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Uses the same matching rules as GetScaleValueWHR, applied to the waist and the
        /// ScaleTaille entries.
        /// </summary>
        public static int GetScaleValueTaille(double taille, int gender)
        {
            if (taille == -1)
                return -1; // alle Werte unbrauchbar
            var cfg = Module.Configuration;

            if (cfg == null)
                return -1;

            foreach (var scaleValue in cfg.ScaleTaille)
            {
                if ((gender == 0 && scaleValue.Gender == "m") || (gender == 1 && scaleValue.Gender == "f"))
                {
                    if ((scaleValue.Min != -1 && taille >= scaleValue.Min && scaleValue.Max != -1 && taille < scaleValue.Max)
                        || (scaleValue.Min == -1 && scaleValue.Max != -1 && taille < scaleValue.Max)
                        || (scaleValue.Min != -1 && taille >= scaleValue.Min && scaleValue.Max == -1))
                    {
                        return scaleValue.Value;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Each 5-unit band from 75 upward adds 4 points, up to 40 from 120. For example, 92 falls
        /// in the 90–94 band and gives 16. Any value below 75 gives 0, including negative values
        /// other than -1.
        /// </summary>
        public static int GetDiabetesRiscPoints(double checkedTaille)
        {
            if (checkedTaille == -1)
                return -1;

            if (checkedTaille < 75) // bis 74
                return 0;
            if (checkedTaille < 80) // bis 79
                return 4;
            if (checkedTaille < 85) // bis 84
                return 8;
            if (checkedTaille < 90) // bis 89
                return 12;
            if (checkedTaille < 95) // bis 94
                return 16;
            if (checkedTaille < 100) // bis 99
                return 20;
            if (checkedTaille < 105) // bis 104
                return 24;
            if (checkedTaille < 110) // bis 109
                return 28;
            if (checkedTaille < 115) // bis 114
                return 32;
            if (checkedTaille < 120) // bis 119
                return 36;
            //ab 120
            return 40;
        }
    }

    /// <summary>
    /// Mirrors the module's configuration node, whose root element must be "module", with each list
    /// wrapped as, for example, scaleWHR containing scale elements. A list missing from the XML
    /// stays empty, so lookups against it return -1.
    /// </summary>
    [XmlRoot("module")]
    public class Configuration
    {
        [XmlArray("validations")]
        [XmlArrayItem("field")]
        public ValidationConfiguration[] Validations = new ValidationConfiguration[0];

        [XmlArray("scaleWHR")]
        [XmlArrayItem("scale")]
        public ScaleValueConfiguration[] ScaleWHR = new ScaleValueConfiguration[0];

        [XmlArray("scaleTaille")]
        [XmlArrayItem("scale")]
        public ScaleValueConfiguration[] ScaleTaille = new ScaleValueConfiguration[0];

        /// <summary>
        /// The node passed in must be the module element itself, because the serializer reads it as
        /// the document root.
        /// </summary>
        public static Configuration FromXml(XmlNode node)
        {
            var serializer = new XmlSerializer(typeof (Configuration));
            return serializer.Deserialize(new XmlNodeReader(node)) as Configuration;
        }
    }

    /// <summary>
    /// Holds min/max limits for a field id; both default to -1 when the attribute is absent.
    /// </summary>
    public class ValidationConfiguration
    {
        [XmlAttribute("id")]
        public string Id = "";

        [XmlAttribute("min")]
        public double Min = -1;
        [XmlAttribute("max")]
        public double Max = -1;
    }

    /// <summary>
    /// One scale band: gender, min and max come from attributes, and the element text is the scale
    /// value that a lookup returns.
    /// </summary>
    public class ScaleValueConfiguration
    {
        [XmlAttribute("min")]
        public double Min = -1;
        [XmlAttribute("max")]
        public double Max = -1;

        [XmlText]
        public int Value = -1;

        [XmlAttribute("gender")]
        public string Gender = "";
    }

    public class Module : AbstractStatisticsModule
    {
        /// <summary>
        /// The field is static so Calculator can read it without a Module instance; the most recent
        /// Configure call applies to all instances.
        /// </summary>
        private static Configuration _config;
        private readonly ModuleUI _ui;
        private readonly RiscFactorWatcher _riscWatcher;
        private readonly WaistWatcher _waistWatcher;

        public Module()
        {
            _riscWatcher = new RiscFactorWatcher();
            _waistWatcher = new WaistWatcher();
            // The same watcher objects are given to the UI here and registered with the broker
            // later, so both hold references to the same instances.
            _ui = new ModuleUI { RiscWatcher = _riscWatcher, WaistWatcher = _waistWatcher };
        }

        internal static Configuration Configuration
        {
            get { return _config; }
        }

        #region Overrides of AbstractModule

        public override Image Icon
        {
            get
            {
                return Properties.Resources.umfangsmessung;
            }
        }

        public override long ActivationCode
        {
            get { return 8482; }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }



        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleDataWatcher(ID, "riscfactor", _riscWatcher);
            broker.AddModuleDataWatcher(ID, "waistWatcher", _waistWatcher);
            // Makes GetWaistForCustomer available to other modules through the broker under the
            // name "waist.default".
            broker.AddModuleService("waist.default", new GetWaistDelegate(GetWaistForCustomer));
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {

        }

        protected override void Configure(XmlNode config)
        {
            // Calculator lookups return -1 until this assignment has run.
            _config = Umfangsmessung.Configuration.FromXml(config);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        #endregion

        /// <summary>
        /// Goes through all stored records of this module for the customer and returns the waist of
        /// the last one visited that has a waist, or -1 if there is none.
        /// </summary>
        private double GetWaistForCustomer(string customerId)
        {
            double waist = -1;
            // Datasets are visited in the order the controller returns them, so which record
            // counts as "last" depends on that order.
            foreach (var datasetInfo in Controller.GetModuleData(customerId))
            {
                if (datasetInfo != null && datasetInfo.DataSet != null &&
                    datasetInfo.DataType == typeof (ModuleData))
                {
                    foreach (ModuleData data in datasetInfo.DataSet)
                    {
                        // Restores the earlier value when a record has no waist. For example,
                        // records 90, -1, 88 give 88, and records 90, -1 give 90.
                        double previous = waist;
                        waist = data.Taille;
                        if (waist == -1)
                            waist = previous;
                    }
                }
            }
            return waist;
        }
    }

    /// <summary>
    /// Each measurement defaults to -1 for "not measured". WHR and the two scale values are derived
    /// through Calculator rather than entered directly.
    /// </summary>
    [DataTable("Umfangsmessung")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("Brust", false, DataFieldTypes.Double)]
        public double Brust = -1;

        [DataField("Taille", false, DataFieldTypes.Double)]
        public double Taille = -1;

        [DataField("Huefte", false, DataFieldTypes.Double)]
        public double Huefte = -1;

        [DataField("WHR", false, DataFieldTypes.Double)]
        public double WHR = -1;

        [DataField("Hals", false, DataFieldTypes.Double)]
        public double Hals = -1;

        [DataField("OberarmL", false, DataFieldTypes.Double)]
        public double OberarmL = -1;

        [DataField("OberarmR", false, DataFieldTypes.Double)]
        public double OberarmR = -1;

        [DataField("UnterarmL", false, DataFieldTypes.Double)]
        public double UnterarmL = -1;

        [DataField("UnterarmR", false, DataFieldTypes.Double)]
        public double UnterarmR = -1;

        [DataField("OberschenkelL", false, DataFieldTypes.Double)]
        public double OberschenkelL = -1;

        [DataField("OberschenkelR", false, DataFieldTypes.Double)]
        public double OberschenkelR = -1;

        [DataField("WadeL", false, DataFieldTypes.Double)]
        public double WadeL = -1;

        [DataField("WadeR", false, DataFieldTypes.Double)]
        public double WadeR = -1;

        [DataField("ScaleValueWHR", false, DataFieldTypes.Integer)]
        public int ScaleValueWHR = -1;

        [DataField("ScaleValueTaille", false, DataFieldTypes.Integer)]
        public int ScaleValueTaille = -1;

        /// <summary>
        /// Reads the legacy element with id Umfangsmessung, whose names end in Links/Rechts, and
        /// maps them to the L/R fields. It returns null when that element is absent.
        /// </summary>
        protected override AbstractModuleData[] ImportOldEvmeVioData(IModule module, EvmeVio.Application.DataObjects.Customer customer, EvmeVio.Application.DataObjects.Check check, XmlNode data)
        {
            var umfangsmessungNode = data.SelectSingleNode("module[@id='Umfangsmessung']");
            if (umfangsmessungNode != null)
            {
                var umf = new ModuleData();
                umf.CheckId = check.Internal.CheckID;
                umf.InternalId = ApplicationHelperTools.CreateId();
                umf.Brust = ParseImportDoubleValue("Brust", umfangsmessungNode);
                umf.Taille = ParseImportDoubleValue("Taille", umfangsmessungNode);
                umf.Huefte = ParseImportDoubleValue("Huefte", umfangsmessungNode);
                umf.OberarmR = ParseImportDoubleValue("OberarmRechts", umfangsmessungNode);
                umf.OberarmL = ParseImportDoubleValue("OberarmLinks", umfangsmessungNode);
                umf.UnterarmL = ParseImportDoubleValue("UnterarmLinks", umfangsmessungNode);
                umf.UnterarmR = ParseImportDoubleValue("UnterarmRechts", umfangsmessungNode);
                umf.OberschenkelR = ParseImportDoubleValue("OberschenkelRechts", umfangsmessungNode);
                umf.OberschenkelL = ParseImportDoubleValue("OberschenkelLinks", umfangsmessungNode);
                umf.WadeR = ParseImportDoubleValue("WadeRechts", umfangsmessungNode);
                umf.WadeL = ParseImportDoubleValue("WadeLinks", umfangsmessungNode);
                umf.Hals = ParseImportDoubleValue("Hals", umfangsmessungNode);
                // WHR must be computed before its scale value because GetScaleValueWHR takes the
                // ratio. Both scale values depend on the configuration loaded at import time.
                umf.ScaleValueTaille = Calculator.GetScaleValueTaille(umf.Taille, customer.Gender);
                umf.WHR = Calculator.GetWHR(umf.Taille, umf.Huefte);
                umf.ScaleValueWHR = Calculator.GetScaleValueWHR(umf.WHR, customer.Gender);
                return new AbstractModuleData[] { umf };
            }
            return null;
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // Including DBId keeps image keys distinct across records that share one images
            // dictionary; Dictionary.Add throws if a key already exists.
            string scaleIdWHR = "umfangsmessung.whr.image." + DBId;
            string scaleIdTaille = "umfangsmessung.taille.image." + DBId;

            var xmlElem = doc.CreateElement("dataitem");
            xmlElem.SetAttribute("Brust", Brust.ToString());
            xmlElem.SetAttribute("Taille", Taille.ToString());
            xmlElem.SetAttribute("Huefte", Huefte.ToString());
            xmlElem.SetAttribute("WHR", WHR.ToString());
            xmlElem.SetAttribute("Hals", Hals.ToString());
            xmlElem.SetAttribute("OberarmL", OberarmL.ToString());
            xmlElem.SetAttribute("OberarmR", OberarmR.ToString());
            xmlElem.SetAttribute("UnterarmL", UnterarmL.ToString());
            xmlElem.SetAttribute("UnterarmR", UnterarmR.ToString());
            xmlElem.SetAttribute("OberschenkelL", OberschenkelL.ToString());
            xmlElem.SetAttribute("OberschenkelR", OberschenkelR.ToString());
            xmlElem.SetAttribute("WadeL", WadeL.ToString());
            xmlElem.SetAttribute("WadeR", WadeR.ToString());
            // The image ids are always written, even when no image is produced below.
            xmlElem.SetAttribute("scaleIdWHR", scaleIdWHR);
            xmlElem.SetAttribute("scaleIdTaille", scaleIdTaille);

            // One renderer is reused for both images, so Value is set before each render.
            var r = new ScaleRenderer(ScaleType.Colored100PercentScale);
            if (WHR > -1)
            {
                int scale = ScaleValueWHR;
                if (scale > -1)
                {
                    r.Value = scale;
                    var img = new Bitmap(900, 60);
                    Graphics gr = Graphics.FromImage(img);
                    gr.Clear(Color.White);
                    // The rectangle handed to the renderer is a third of the 900×60 bitmap in each
                    // direction, i.e. 300×20, and 3 is passed along with it.
                    var rect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
                    var scaleRect = r.RenderScale(gr, rect, true, 0xFF, 3);
                    r.RenderValue(gr, scaleRect, 0xFF, 3);
                    gr.Dispose();
                    images.Add(scaleIdWHR, img);
                }
            }

            // A bitmap is added only when both the waist and its scale value are present,
            // mirroring the WHR block.
            if (Taille > -1)
            {
                int scale = ScaleValueTaille;
                if (scale > -1)
                {
                    r.Value = scale;
                    var img = new Bitmap(900, 60);
                    Graphics gr = Graphics.FromImage(img);
                    gr.Clear(Color.White);
                    var rect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
                    var scaleRect = r.RenderScale(gr, rect, true, 0xFF, 3);
                    r.RenderValue(gr, scaleRect, 0xFF, 3);
                    gr.Dispose();
                    images.Add(scaleIdTaille, img);
                }
            }
            return xmlElem;
        }

        #region Overrides of AbstractModuleData

        /// <summary>
        /// Returns null when the check is missing or deleted or when there is no WHR. The scale
        /// value is recomputed from the current configuration and the customer's gender, not taken
        /// from the stored ScaleValueWHR.
        /// </summary>
        public override Application.Statistics.IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer, EvmeVio.Application.DataObjects.Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;
            if (WHR == -1)
                return null;
            return new ReportParameter(InternalId, relatedCheck.CheckDate, WHR.GetType(), WHR,
                                       Calculator.GetScaleValueWHR(WHR, customer.Gender));
        }

        public override Application.Statistics.IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.Colored100PercentScale);
        }

        /// <summary>
        /// Each Parameter is unboxed as double, which matches the WHR values created in
        /// ToReportParameter. For example, 0.8 and 0.9 give 0.85, and an empty array gives 0.
        /// </summary>
        public override object CreateAverage(Application.Statistics.IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
                return 0;

            return parameter.Sum((param => (double)param.Parameter)) / parameter.Length;
        }

        #endregion
    }
}
