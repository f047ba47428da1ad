/*
 * Module builds its UI once and forwards Ruhepuls data changes to it. It also loads an XML
 * configuration into a static field that all instances share. ModuleData holds one stored test
 * result, with -1 marking unset values. It writes that result to report XML with an optional scale
 * image and builds report parameters rated by HarvardStepCalculator.
 */
using System;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

using EvmeVio.GUI;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Localization;

namespace EvmeVio.Modules.Endurance.HarvardStep
{
    public class Module : AbstractStatisticsModule
    {
        private ModuleUI _ui;
        /// <summary>
        /// This field is static, so the last Configure call on any instance wins. It stays null
        /// until Configure has run.
        /// </summary>
        private static Configuration _config;

        public Module()
        {
            // CreateUserInterface returns this same instance, and it also receives the watcher
            // callback.
            this._ui = new ModuleUI(this);
        }

        internal static Configuration Configuration
        {
            get { return _config; }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)  
        {
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            broker.RegisterToDataWatcher("Ruhepuls", "default", new DataChangedEventHandler(this._ui.SetRuhepuls));
        }

        protected override void Configure(XmlNode config)
        {
            _config = Configuration.FromXml(config);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return this._ui;
        }

        public override long ActivationCode
        {
            get { return 8482; }
        }

        public override bool Required
        {
            get { return false; }
        }
    }




    /// <summary>
    /// Every field starts at -1, so an unset reading can be told apart from a measured one.
    /// </summary>
    [DataTable("Harvardstep")]
    public class ModuleData : AbstractReportModuleData
    {
        [DataField("Ruhepuls", true, DataFieldTypes.Double)]
        public double Ruhepuls = -1;
        [DataField("Belastungspuls", true, DataFieldTypes.Double)]
        public double Belastungspuls = -1;
        [DataField("Erholungspuls", true, DataFieldTypes.Double)]
        public double Erholungspuls = -1;
        [DataField("Leistungsindex", false, DataFieldTypes.Double)]
        public double Leistungsindex = -1;

        [DataField("ScaleValue", false, DataFieldTypes.Integer)]
        public int ScaleValue = -1;

        protected override System.Xml.XmlNode AbstractContentAsXmlNode(IModule module, System.Xml.XmlDocument doc, Dictionary<string, Image> images)
        {
            var imageId = "harvardstep.image." + DBId;

            var dataitem = doc.CreateElement("dataitem");
            dataitem.SetAttribute("scaleId", imageId);
            dataitem.SetAttribute("ruhepuls", this.Ruhepuls.ToString());
            dataitem.SetAttribute("belastungspuls", this.Belastungspuls.ToString());
            dataitem.SetAttribute("erholungspuls", this.Erholungspuls.ToString());
            dataitem.SetAttribute("leistungsindex", this.Leistungsindex.ToString());

            int scaleValue = this.ScaleValue;
            // The image is drawn only for a rated result. The scaleId attribute is written either
            // way, so it can name an image that was never added.
            if (scaleValue > -1)
            {
                //Draw Leistungsindex Scale
                var renderer = new GUI.Controls.ScaleRenderer(EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreen, scaleValue);
                var img = new Bitmap(900, 60);
                var iGr = Graphics.FromImage(img);
                iGr.Clear(Color.White);

                // The scale fills the top-left 300 by 20 area of the 900 by 60 bitmap. The value
                // is drawn into the label area that RenderScale returns.
                Rectangle iRect = new Rectangle(0, 0, img.Width / 3, img.Height / 3);
                var labelRect = renderer.RenderScale(iGr, iRect, true, 255, 3);
                renderer.RenderValue(iGr, labelRect, 255, 3);
                iGr.Dispose();

                // The bitmap now belongs to the dictionary. Add throws if this id is already
                // present.
                images.Add(imageId, img);
            }

            return dataitem;
        }

        public override Application.Statistics.IReportParameter ToReportParameter(string providerId, EvmeVio.Application.DataObjects.Customer customer, EvmeVio.Application.DataObjects.Check relatedCheck)
        {
            if (relatedCheck == null || relatedCheck.IsDeleted)
                return null;

            if (this.Leistungsindex == -1)
                return null;

            // The rating is recalculated from customer.GetAge() and Gender at call time rather
            // than read from ScaleValue.
            return new Application.Statistics.ReportParameter(this.InternalId, relatedCheck.CheckDate, this.Leistungsindex.GetType(), this.Leistungsindex, HarvardStepCalculator.GetIndexValue(this.Leistungsindex, customer.GetAge(), customer.Gender));
        }

        public override Application.Statistics.IScale CreateReportScale()
        {
            return new GUI.Controls.ScaleRenderer(Application.Statistics.ScaleType.DarkredRedOrangeYellowGreen);
        }

        public override object CreateAverage(Application.Statistics.IReportParameter[] parameter)
        {
            // An empty set averages to 0, which also avoids dividing by zero.
            if (parameter.Length == 0)
                return 0;
            // Each Parameter must hold a boxed double, or the unboxing cast throws. For example,
            // 9.0 and 12.0 average to 10.5.
            return parameter.Sum(param => (double)param.Parameter) / parameter.Length;
        }
    }
}
