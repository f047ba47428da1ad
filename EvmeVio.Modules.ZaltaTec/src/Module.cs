/*
 * Turns a customer's stored ZaltaTec records into a ZaltaTecResult and offers that lookup to other
 * code as a broker service. The constructor builds the UI once, and CreateUserInterface hands back
 * that same instance. RegisterWatchers registers the service and passes GetZaltaTecData as its
 * callback. GetZaltaTecData reads the controller's datasets for the customer and uses the first
 * ModuleData it finds.
 */
namespace EvmeVio.Modules.ZaltaTec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;

    using EvmeVio.Application;
    using EvmeVio.Application.Broker;
    using EvmeVio.Application.Modules;
    using EvmeVio.GUI.Controls;
    using System.Xml.XPath;
    using EvmeVio.Application.Tools.Imaging;

    public class Module : AbstractModule
    {
        private ModuleUI _ui;

        public Module()
            : base()
        {
            // The UI is built here so that every call to CreateUserInterface returns this one
            // instance instead of a new one.
            _ui = new ModuleUI();
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        public override Int64 ActivationCode
        {
            get { return 8482; }
        }

        public override Boolean Required
        {
            get { return false; }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // The method group GetZaltaTecData is passed as the service's callback, under the name
            // given here.
            broker.AddModuleService("ZaltaTecDataService", new ZaltaTecDataService(GetZaltaTecData));
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        public ZaltaTecResult GetZaltaTecData(String customerId)
        {
            // The type check uses exact Type equality, so a subclass of ModuleData would be
            // skipped. When several records exist, only the first in enumeration order is used.
            var data = Controller.GetModuleData(customerId)
                .Where(dataset => dataset != null)
                .Where(dataset => dataset.DataType == typeof(ModuleData))
                .Where(dataset => dataset.DataSet != null)
                .SelectMany(dataset => dataset.DataSet.Cast<ModuleData>(), (dataset, set) => set)
                .FirstOrDefault();

            // Null means the customer has no stored ZaltaTec data; callers must handle it.
            if (data == null)
            {
                return null;
            }          

            // Only the four enum values are copied. The three percentages are not, and the data's
            // Ratio becomes the result's RatioType.
            return new ZaltaTecResult() { MetaType = data.MetaType, RatioType = data.Ratio, RecommendedSportsType = data.RecommendedSportsType, SportsIntensity = data.SportsIntensity };
        }
    }
}
