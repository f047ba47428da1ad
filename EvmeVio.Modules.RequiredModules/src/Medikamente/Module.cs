/*
 * Wires a medication module into the application: one MedicalMaxPulseWatcher is shared by the
 * ModuleUI and registered with the broker, Configure loads the medication list into the UI, and a
 * registered print service copies each stored record's medication text and beta-blocker line into
 * a BodyViewData.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.RequiredModules.Medikamente.Datenbank;

namespace EvmeVio.Modules.RequiredModules.Medikamente
{
    public class Module : AbstractModule
    {
        private readonly ModuleUI _ui;
        private readonly MedicalMaxPulseWatcher _watcher;

        public Module()
        {
            _watcher = new MedicalMaxPulseWatcher();
            _ui = new ModuleUI(this, _watcher);
        }

        public override long ActivationCode => 8482;

        public override bool Required => false;

        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Other modules reach the print callback under this module's ID plus ".bodyview"; the
            // watcher is registered under the data key "default".
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(SetMedikamenteToPrintBodyView));
            broker.AddModuleDataWatcher(ID, "default", _watcher);
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
        }

        private bool SetMedikamenteToPrintBodyView(string customerId, BodyViewData data)
        {
            const bool hasData = true;

            // An unused module reports true without writing anything into data.
            if (!InUse) return true;

            bool result = false;
            List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
            if (moduleData != null)
                foreach (ModuleDataSet set in moduleData)
                    if (set.DataType == typeof (ModuleData))
                        foreach (ModuleData md in set.DataSet)
                        {
                            if (md == null)
                                continue;
                            string medikamente = md.Medikamente ?? "";
                            // A beta-blocker line is built only when a name is stored, so a
                            // Maxpuls without a name yields an empty string.
                            string bblocker = string.IsNullOrEmpty(md.Betablocker)
                                ? ""
                                : _ui.CreateBetablockerString(md.Betablocker, md.Maxpuls.ToString());

                            data.SetMedikamente(medikamente, bblocker);
                            // SetMedikamente is called once per entry; result turns true as soon
                            // as any entry has non-empty medication or beta-blocker text.
                            if (medikamente != string.Empty || bblocker != string.Empty) result |= hasData;
                        }

            return result;
        }


        protected override void Configure(XmlNode config)
        {
            var meds = Datenbank.Medikamente.Create();
            _ui.Initialize(meds);
        }

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }
    }
}
