namespace EvmeVio.Modules.BackCheck.MeasureModule
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Xml;
    using Application;
    using Application.Database;
    using Application.Database.Attributes;
    using Application.Modules;
    using Application.Statistics;
    using GUI.Controls;

    /// <summary>
    /// Class for saving back check module data.
    /// </summary>
    public class BackCheckModuleData : AbstractReportModuleData
    {
        /// <summary>
        /// Gets or sets a value defining the performed force for <see cref="AbstractBackCheckModule.TestAQuestion"/> in kg.
        /// </summary>
        /// <value>
        /// The force in kg.
        /// </value>
        [DataField("ForceA", false, DataFieldTypes.Double)]
        public double ForceA = -1.0;

        /// <summary>
        /// Gets or sets a value defining the score rating for <see cref="AbstractBackCheckModule.TestAQuestion"/>.
        /// </summary>
        /// <value>
        /// The score index.
        /// </value>
        [DataField("ForceAScore", false, DataFieldTypes.Double)]
        public double ForceAScore = -1.0; // 0 .. 10

        /// <summary>
        /// Gets or sets a value defining the recommended force for <see cref="AbstractBackCheckModule.TestAQuestion"/> in kg.
        /// </summary>
        /// <value>
        /// The recommendation in kg.
        /// </value>
        [DataField("ForceARecommendation", false, DataFieldTypes.Double)]
        public double ForceARecommendation = -1.0;

        /// <summary>
        /// Gets or sets a value defining the performed force for <see cref="AbstractBackCheckModule.TestBQuestion"/> in kg.
        /// </summary>
        /// <value>
        /// The force in kg.
        /// </value>
        [DataField("ForceB", false, DataFieldTypes.Double)]
        public double ForceB = -1.0;

        /// <summary>
        /// Gets or sets a value defining the score rating for <see cref="AbstractBackCheckModule.TestBQuestion"/>.
        /// </summary>
        /// <value>
        /// The score index.
        /// </value>
        [DataField("ForceBScore", false, DataFieldTypes.Double)]
        public double ForceBScore = -1.0; // 0 .. 10

        /// <summary>
        /// Gets or sets a value defining the recommended force for <see cref="AbstractBackCheckModule.TestBQuestion"/> in kg.
        /// </summary>
        /// <value>
        /// The recommendation in kg.
        /// </value>
        [DataField("ForceBRecommendation", false, DataFieldTypes.Double)]
        public double ForceBRecommendation = -1.0;

        /// <summary>
        /// Gets or sets a value defining <see cref="AbstractBackCheckModule.TestAQuestion"/> in percent compared to <see cref="AbstractBackCheckModule.TestBQuestion"/>.
        /// </summary>
        /// <value>
        /// The score index in percent.
        /// </value>
        [DataField("ForceRelation", false, DataFieldTypes.Double)]
        public double ForceRelation = -1.0;

        /// <summary>
        /// Gets or sets a value defining the score rating for the relation of both forces.
        /// </summary>
        /// <value>
        /// The score index in percent.
        /// </value>
        [DataField("ForceRelationScore", false, DataFieldTypes.Double)]
        public double ForceRelationScore = -1.0; // 0 .. 10

        /// <summary>
        /// Gets or sets a value defining the recommendation for the relation of both forces.
        /// </summary>
        /// <value>
        /// The score index in percent.
        /// </value>
        [DataField("ForceRelationRecommendation", false, DataFieldTypes.Double)]
        public double ForceRelationRecommendation = -1.0; // 0 .. 1

        /// <summary>
        /// Gets or sets a value defining if <see cref="AbstractBackCheckModule.TestAQuestion"/> was skipped.
        /// </summary>
        /// <value>
        ///   <c>true</c> if skipped; otherwise, <c>false</c>.
        /// </value>
        [DataField("SkippedA", false, DataFieldTypes.Boolean)]
        public bool SkippedA;

        /// <summary>
        /// Gets or sets a value defining if <see cref="AbstractBackCheckModule.TestBQuestion"/> was skipped.
        /// </summary>
        /// <value>
        ///   <c>true</c> if skipped; otherwise, <c>false</c>.
        /// </value>
        [DataField("SkippedB", false, DataFieldTypes.Boolean)]
        public bool SkippedB;

        /// <summary>
        /// Adds the content of the reponsible module to the given node.
        /// </summary>
        /// <param name="module">The responsible module.</param>
        /// <param name="doc">The xml document.</param>
        /// <param name="images">The images dictionary. Images can be added to this dictionary which are loaded by xml report generation later on.</param>
        /// <returns>The xml node.</returns>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            var moduleMuscleCheckNode = doc.CreateElement("dataitem");

            if (module is BackCheckModule)
            {
                var backCheckModule = (BackCheckModule)module;

                // Printed only when the module is in use and active and at least one force was
                // measured. The -1 default marks a force as not measured.
                moduleMuscleCheckNode.SetAttribute("print", (module.InUse && module.IsActive && (ForceA >= 0 || ForceB >= 0)).ToString().ToLower());
                // Only the first back check module among the used modules prints the shared
                // headline, so it appears once per report.
                moduleMuscleCheckNode.SetAttribute("printHeadline", this.CheckIfThisIsTheFirstBackcheckModule(module).ToString().ToLower());

                moduleMuscleCheckNode.SetAttribute("ID", module.ID);
                moduleMuscleCheckNode.SetAttribute("displayName", module.Info.DisplayName);
                moduleMuscleCheckNode.SetAttribute("name", backCheckModule.Configuration.Print.Name);

                moduleMuscleCheckNode.SetAttribute("areaName", backCheckModule.Configuration.Input.TestGroupAreaName);
                moduleMuscleCheckNode.SetAttribute("testGroupName", backCheckModule.Configuration.Input.TestGroupName);

                moduleMuscleCheckNode.SetAttribute("dataSource", BackCheckDataTools.GetDataSource(this));

                // A missing force or recommendation prints "- ", while a missing score index
                // prints an empty string.
                moduleMuscleCheckNode.SetAttribute("forceA", ForceA >= 0 ? this.ForceA.ToString() : "- ");
                moduleMuscleCheckNode.SetAttribute("forceAIndex", this.ForceAScore >= 0 ? this.ForceAScore.ToString() : string.Empty);
                moduleMuscleCheckNode.SetAttribute("forceARecommendation", this.ForceARecommendation >= 0 ? this.ForceARecommendation.ToString() : "- ");
                moduleMuscleCheckNode.SetAttribute("forceAPrintName", backCheckModule.Configuration.Print.Name + " " + backCheckModule.Configuration.Input.TestA.DisplayName);

                moduleMuscleCheckNode.SetAttribute("forceB", ForceB >= 0 ? this.ForceB.ToString() : "- ");
                moduleMuscleCheckNode.SetAttribute("forceBIndex", this.ForceBScore >= 0 ? this.ForceBScore.ToString() : string.Empty);
                moduleMuscleCheckNode.SetAttribute("forceBRecommendation", this.ForceBRecommendation >= 0 ? this.ForceBRecommendation.ToString() : "- ");
                moduleMuscleCheckNode.SetAttribute("forceBPrintName", backCheckModule.Configuration.Print.Name + " " + backCheckModule.Configuration.Input.TestB.DisplayName);

                // The relation and its score only make sense with both forces, so they stay empty
                // unless both A and B were measured.
                moduleMuscleCheckNode.SetAttribute("forceRelation", (ForceA >= 0 && ForceB >= 0) ? this.ForceRelation.ToString() : string.Empty);
                moduleMuscleCheckNode.SetAttribute("forceRelationIndex", (ForceA >= 0 && ForceB >= 0) ? this.ForceRelationScore.ToString() : string.Empty);
                // The recommendation is stored as a fraction (0 .. 1) and printed as a percent,
                // e.g. 0.8 becomes "80". Zero or a negative value leaves the attribute empty.
                moduleMuscleCheckNode.SetAttribute("forceRelationRecommendation", this.ForceRelationRecommendation > 0 ? (this.ForceRelationRecommendation * 100).ToString() : string.Empty);

                // Scale ids combine the module ID and DBId, so each module and each stored record
                // gets its own key in the shared images dictionary. Dictionary.Add throws on a
                // duplicate key.
                var scaleIdForceA = "backCheck." + module.ID + ".forceAScale." + this.DBId;
                var scaleIdForceB = "backCheck." + module.ID + ".forceBScale." + this.DBId;
                var scaleIdForceRelation = "backCheck." + module.ID + ".forceRelationScale." + this.DBId;

                moduleMuscleCheckNode.SetAttribute("forceAScaleId", scaleIdForceA);
                moduleMuscleCheckNode.SetAttribute("forceBScaleId", scaleIdForceB);
                moduleMuscleCheckNode.SetAttribute("forceRelationScaleId", scaleIdForceRelation);

                CreateScale(BackCheckScaleConverter.GetScaleIndex(BackCheckScaleConverter.GetScaleIndex(ForceAScore)), scaleIdForceA, images, ScaleType.Colored100PercentScale);
                CreateScale(BackCheckScaleConverter.GetScaleIndex(BackCheckScaleConverter.GetScaleIndex(ForceBScore)), scaleIdForceB, images, ScaleType.Colored100PercentScale);
                // The relation uses the two-sided A/B scale and the single forces use the ten-block
                // scale. The relation index also takes the inversion derived from both forces and
                // the recommendation.
                CreateScale(BackCheckScaleConverter.GetRelationScaleIndex(ForceRelationScore, BackCheckDataTools.GetForceRelationInvert(ForceA, ForceB, ForceRelationRecommendation)), scaleIdForceRelation, images, ScaleType.RedToGreenToRed0To10Scale);
            }

            return moduleMuscleCheckNode;
        }

        /// <summary>
        /// Any exception while reading the used modules yields false, so the headline is left out
        /// and report generation does not fail.
        /// </summary>
        private bool CheckIfThisIsTheFirstBackcheckModule(IModule module)
        {
            try
            {
                var usedModules = EvmeVioApplication.Instance.Modules.GetUsedModules();

                //Check if current module is a backcheckmodule
                var modulekey = ModuleIsBackcheckModule(module);
                if (modulekey < 0) return false; //This is not a backcehckmodule

                foreach (var usedModule in usedModules)
                {
                    var usedModuleKey = ModuleIsBackcheckModule(usedModule);
                    // "First" follows the fixed rank from ModuleIsBackcheckModule, not the order
                    // of the used modules list. A used module with a lower rank suppresses the
                    // headline here.
                    if (usedModuleKey >= 0 && usedModuleKey < modulekey) return false; //There is another backcheckmodule with smaller index
                }

                //No smaller index was found.
                //This must be the first backcheckmodule
                return true;
            }
            catch
            {
                return false;
            }
        }

        //1-9 ok, -1 not a backcheckmodule
        private int ModuleIsBackcheckModule(IModule bcModule)
        {
            if (bcModule.ID == "BackCheckBeinAbduktionLinksRechts") { return 1; }
            if (bcModule.ID == "BackCheckBeinAdduktionLinksRechts") { return 2; }
            if (bcModule.ID == "BackCheckHueftstreckungLinksRechts") { return 3; }
            if (bcModule.ID == "BackCheckHWSExtensionFlexion") { return 4; }
            if (bcModule.ID == "BackCheckHWSLateralFlexion") { return 5; }
            if (bcModule.ID == "BackCheckOberkoerperDruckZug") { return 6; }
            if (bcModule.ID == "BackCheckRumpfExtensionFlexion") { return 7; }
            if (bcModule.ID == "BackCheckRumpfLateralFlexion") { return 8; }
            if (bcModule.ID == "BackCheckSchulterAbduktionLinksRechts") { return 9; }

            return -1;
        }

        /// <summary>
        /// Converts this instance to a MuscleCheck report object.
        /// </summary>
        /// <returns></returns>
        public MCBackCheckData ToMBackCheckData()
        {
            // The skip flags are passed along with the converted score indices.
            return new MCBackCheckData(
                BackCheckScaleConverter.GetScaleIndex(ForceAScore),
                BackCheckScaleConverter.GetScaleIndex(ForceBScore),
                BackCheckScaleConverter.GetScaleIndex(ForceRelationScore),
                SkippedA,
                SkippedB
            );
        }

        public override IReportParameter ToReportParameter(string providerId, Application.DataObjects.Customer customer, Application.DataObjects.Check relatedCheck)
        {
            // Returns null to keep this record out of the progress statistics. That happens with
            // no relation score, an A score above 10, either test skipped, or a missing or deleted
            // check.
            if (ForceRelationScore < 0 || ForceAScore > 10 || SkippedA || SkippedB || relatedCheck == null || relatedCheck.IsDeleted)
            {
                return null;
            }

            // The raw relation score is the statistic value, and its scale index goes alongside
            // it.
            return new ReportParameter(this.InternalId, relatedCheck.CheckDate, typeof(double), this.ForceRelationScore, BackCheckScaleConverter.GetScaleIndex(this.ForceRelationScore));
        }

        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.RedToGreenToRed0To10Scale);
        }

        public override object CreateAverage(IReportParameter[] parameter)
        {
            // An empty set returns 0 instead of dividing by zero.
            if (parameter.Length == 0)
            {
                return 0;
            }
            // Each Parameter is unboxed as double, which matches what ToReportParameter stores.
            // Example: 3.0, 4.0 and 4.5 give 11.5 / 3 = 3.8333, rounded to 3.83.
            return Math.Round(parameter.Sum((param) => (double)param.Parameter) / parameter.Length, 2);
        }

        private void CreateScale(int scaleValue, string scaleId, Dictionary<string, Image> images, ScaleType scaleType)
        {
            // A negative index means there is no score, so no image is added for this id.
            if (scaleValue <= -1)
                return;

            var scaleRenderer = new ScaleRenderer(scaleType, scaleValue);
            Image image = new Bitmap(900, 60);
            var g = Graphics.FromImage(image);

            // Gives the bitmap a white background before rendering.
            g.Clear(Color.White);

            // The render area is 300 x 20, a third of the 900 x 60 bitmap in each direction, and
            // the factor 3 is passed to both render calls.
            var area = new Rectangle(0, 0, image.Width / 3, image.Height / 3);
            var renderedArea = scaleRenderer.RenderScale(g, area, true, 255, 3);
            scaleRenderer.RenderValue(g, renderedArea, 255, 3);

            g.Dispose();
            // The image stays in the dictionary for the later XML report generation and is looked
            // up by the scaleId attribute written above.
            images.Add(scaleId, image);
        }
    }
}
