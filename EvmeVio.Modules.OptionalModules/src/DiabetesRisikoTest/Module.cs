/*
 * Connects a diabetes risk evaluation to four other modules and stores its result per check.
 * Module registers one handler, the shared UI's SetPoints, as a "riscfactor" data watcher on the
 * same four modules it declares as version 2.0 dependencies, and returns that UI instance to the
 * host. ModuleData is the persisted record: per-factor points, a total, risk values and an
 * optional glucose reading, where -1 marks a value that is not set. For reports it builds an XML
 * dataitem and, when an evaluation exists, a scale bitmap stored under the key that the item's
 * scaleId attribute names. Its statistics methods turn a record into a report parameter positioned
 * at 3 - RisikoIndex and average totals.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace EvmeVio.Modules.OptionalModules.DiabetesRisikoTest
{
    public class Module : AbstractStatisticsModule
    {
        #region private members

        /// <summary>
        /// Created once in the constructor, this same instance receives the watcher notifications
        /// and is the UI handed out by CreateUserInterface.
        /// </summary>
        private readonly ModuleUI _ui;

        #endregion

        #region constructors

        public Module()
        {
            _ui = new ModuleUI(this);
        }

        #endregion

        #region IModule members

        /// <summary>
        /// A single delegate is shared by all four registrations, so a "riscfactor" change in any
        /// of these modules calls the same _ui.SetPoints.
        /// </summary>
        public override void RegisterToWatchers(IModuleBroker broker)
        {
            DataChangedEventHandler handler = new DataChangedEventHandler(_ui.SetPoints);
            broker.RegisterToDataWatcher("DeutscherDiabetesRisikoTest", "riscfactor", handler);
            broker.RegisterToDataWatcher("Blutdruck", "riscfactor", handler);
            broker.RegisterToDataWatcher("Umfangsmessung", "riscfactor", handler);
            broker.RegisterToDataWatcher("Koerperdaten", "riscfactor", handler);
        }

        public override long ActivationCode
        {
            get { return 8448L; }
        }

        public override bool Required
        {
            get { return false; }
        }

        #endregion

        #region AbstractModule members

        /// <summary>
        /// Each listed module is required at version 2.0; the names match the four watched in
        /// RegisterToWatchers.
        /// </summary>
        protected override List<ModuleDependency> CreateDependencies()
        {
            return new List<ModuleDependency>
                       {
                           new ModuleDependency("DeutscherDiabetesRisikoTest", 2.0),
                           new ModuleDependency("Blutdruck", 2.0),
                           new ModuleDependency("Umfangsmessung", 2.0),
                           new ModuleDependency("Koerperdaten", 2.0)
                       };
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            
        }

        protected override void Configure(XmlNode config)
        {
            
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        #endregion
    }

    [DataTable("DiabetesRisikoAuswertung")]
    public class ModuleData : AbstractReportModuleData
    {
        #region Public Fields

        /// <summary>
        /// Point fields start at -1 for "not set"; SumPoints counts -1 as 0, while the XML export
        /// writes -1 unchanged.
        /// </summary>
        [DataField("PunkteAlter", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Alter = -1;

        [DataField("PunkteBewegung", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Bewegung = -1;

        [DataField("PunkteBluthochdruck", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Bluthochdruck = -1;

        [DataField("PunkteDiabetesEltern", false,
            Application.Database.DataFieldTypes.Integer)]
        public int DiabetesEltern = -1;

        [DataField("PunkteDiabetesGeschwister", false,
            Application.Database.DataFieldTypes.Integer)]
        public int DiabetesGeschwister = -1;

        [DataField("PunkteFleischkonsum", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Fleischkonsum = -1;

        [DataField("PunkteKaffee", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Kaffee = -1;

        [DataField("PunkteKoerpergroesse", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Koerpergroesse = -1;

        [DataField("PunkteGesamt", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Punkte = -1;

        [DataField("PunkteRauchen", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Rauchen = -1;

        [DataField("PunkteTaillenumfang", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Taillenumfang = -1;

        [DataField("PunkteVollkornverzehr", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Vollkornverzehr = -1;

        /// <summary>
        /// Only the value 1 counts as having diabetes in the export; the default is 0.
        /// </summary>
        [DataField("HasDiabetes", false,
            Application.Database.DataFieldTypes.Integer)]
        public int HasDiabetes;

        /// <summary>
        /// When true, the export writes risikoindex as -1 and skips the scale image.
        /// </summary>
        [DataField("NoEvaluation", false,
            Application.Database.DataFieldTypes.Boolean)]
        public bool NoEvaluation;

        [DataField("Risiko", false,
            Application.Database.DataFieldTypes.Integer)]
        public int Risiko = -1;

        #endregion

        #region Constructors

        #endregion

        #region Public properties

        /// <summary>
        /// The default -1.0 means no glucose reading and selects outputType "0" in the export.
        /// </summary>
        [DataField("Glukose", false, Application.Database.DataFieldTypes.Double)]
        public double Glukose = -1.0;

        /// <summary>
        /// The export casts this to GlukoseMeasureTye and uses the enum name, prefixed with
        /// "DiabetesRisiko_", as a localization key.
        /// </summary>
        [DataField("GlukoseType", false, Application.Database.DataFieldTypes.Integer)]
        public int GlukoseType = -1;

        [DataField("ScaleIndex", false, Application.Database.DataFieldTypes.Integer)]
        public int ScaleIndex = -1;
        [DataField("RisikoIndex", false, Application.Database.DataFieldTypes.Integer)]
        public int RisikoIndex = -1;

        #endregion

        #region Methods

        /// <summary>
        /// Adds the eleven factor fields, replacing each -1 with 0, and leaves Punkte unchanged.
        /// Example: Alter 3, Kaffee 2, all others -1 gives 5.
        /// </summary>
        internal int SumPoints()
        {
            return 0 + (Alter == -1 ? 0 : Alter) + (Bewegung == -1 ? 0 : Bewegung) +
                   (Bluthochdruck == -1 ? 0 : Bluthochdruck) +
                   (Vollkornverzehr == -1 ? 0 : Vollkornverzehr) + (Fleischkonsum == -1 ? 0 : Fleischkonsum) +
                   (Kaffee == -1 ? 0 : Kaffee) + (Rauchen == -1 ? 0 : Rauchen) + (Koerpergroesse == -1 ? 0 : Koerpergroesse) +
                   (Taillenumfang == -1 ? 0 : Taillenumfang) + (DiabetesEltern == -1 ? 0 : DiabetesEltern) +
                   (DiabetesGeschwister == -1 ? 0 : DiabetesGeschwister);
        }

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            // DBId makes the key specific to this record; the same string is the scaleId attribute
            // and the images key. Dictionary.Add throws if that key is already present.
            var scaleId = "diabetesrisiko.image." + DBId;
            var item = doc.CreateElement("dataitem");
            item.SetAttribute("scaleId", scaleId);

            item.SetAttribute("punkte", Punkte.ToString());
            item.SetAttribute("risikoindex", NoEvaluation ? "-1" : RisikoIndex.ToString());
            item.SetAttribute("risiko", Risiko.ToString());

            item.SetAttribute("statisticEvaluation", DiabetesRisikoCalculator.GetResultEducation(RisikoIndex, HasDiabetes == 1));
            item.SetAttribute("simpleRiskText", DiabetesRisikoCalculator.GetSimpleRiscText(Risiko));
            item.SetAttribute("complexRiskText", DiabetesRisikoCalculator.GetComplexRiscText(Risiko));

            // -1.0f converts exactly to -1.0, so the default glucose value matches here.
            item.SetAttribute("outputType", (Glukose == -1.0f) ? "0" : "1");
            // bool.ToString writes "True" or "False".
            item.SetAttribute("hasDiabetes", (HasDiabetes == 1).ToString());
            item.SetAttribute("resultHeadline", DiabetesRisikoCalculator.GetResultText(RisikoIndex));
            item.SetAttribute("resultDescription", DiabetesRisikoCalculator.GetResultHint(RisikoIndex));

            item.SetAttribute("glucoseValue", Glukose.ToString());
            item.SetAttribute("glucoseType", Tools.GetLocalizedSystemString(((DiabetesRisikoCalculator.GlukoseMeasureTye)GlukoseType).ToString(), "DiabetesRisiko_"));

            item.SetAttribute("Bewegung", Bewegung.ToString());
            item.SetAttribute("Alter", Alter.ToString());
            item.SetAttribute("Bluthochdruck", Bluthochdruck.ToString());
            item.SetAttribute("Vollkornverzehr", Vollkornverzehr.ToString());
            item.SetAttribute("Fleischkonsum", Fleischkonsum.ToString());
            item.SetAttribute("Kaffee", Kaffee.ToString());
            item.SetAttribute("Rauchen", Rauchen.ToString());
            item.SetAttribute("Koerpergroesse", Koerpergroesse.ToString());
            item.SetAttribute("Taillenumfang", Taillenumfang.ToString());
            item.SetAttribute("DiabetesEltern", DiabetesEltern.ToString());
            item.SetAttribute("DiabetesGeschwister", DiabetesGeschwister.ToString());

            // No image is added without a risk index or with NoEvaluation, although the scaleId
            // attribute is still written.
            if (RisikoIndex > -1 && !NoEvaluation)
            {
                // The scale position is inverted: RisikoIndex 0 gives 3, and 3 gives 0.
                var scale = new GUI.Controls.ScaleRenderer(Application.Statistics.ScaleType.DarkredRedYellowGreen, 3 - RisikoIndex);
                var scaleImage = new System.Drawing.Bitmap(900, 60);
                var g = System.Drawing.Graphics.FromImage(scaleImage);
                g.Clear(System.Drawing.Color.White);
                // Drawing uses the top-left third of the 900x60 bitmap, a 300x20 rectangle.
                var rect = new System.Drawing.Rectangle(0, 0, scaleImage.Width/3, scaleImage.Height/3);

                // RenderValue draws into the rectangle that RenderScale returns, so the scale must
                // be drawn first.
                var resultRect = scale.RenderScale(g, rect, true, 255, 3);
                scale.RenderValue(g, resultRect, 255, 3);

                // Only the Graphics is disposed; the bitmap itself goes into the images
                // dictionary.
                g.Dispose();

                images.Add(scaleId, scaleImage);
            }

            return item;
        }

        public override Application.Statistics.IReportParameter ToReportParameter(string providerId, Application.DataObjects.Customer customer, Application.DataObjects.Check relatedCheck)
        {
            // Returns no parameter when the check is missing or deleted, or when no risk index was
            // set. Otherwise the value is the total points at the check date, at scale position 3
            // - RisikoIndex.
            if (relatedCheck == null || relatedCheck.IsDeleted) return null;
            if (RisikoIndex == -1) return null;
            return new Application.Statistics.ReportParameter(InternalId, relatedCheck.CheckDate, typeof (int), Punkte, 3 - RisikoIndex);
        }

        public override Application.Statistics.IScale CreateReportScale()
        {
            // Uses this record's RisikoIndex with the same inversion as the export.
            return new GUI.Controls.ScaleRenderer(Application.Statistics.ScaleType.DarkredRedYellowGreen, 3 - RisikoIndex);
        }

        public override object CreateAverage(Application.Statistics.IReportParameter[] parameter)
        {
            // The early return avoids dividing by zero. The cast expects boxed ints, as
            // ToReportParameter stores Punkte. Integer division truncates: totals 7 and 8 give 15
            // / 2 = 7.
            if (parameter.Length == 0) return 0;
            return parameter.Sum((param) => (int) param.Parameter) / parameter.Length;
        }

        #endregion
    }
}
