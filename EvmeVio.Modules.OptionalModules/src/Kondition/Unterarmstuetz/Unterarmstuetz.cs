/*
 * Defines the Unterarmstuetz test on SimpleTestModule, adding a KonditionDataWatcher that
 * republishes every value the base reports. The test's data row is rendered on a red-yellow-green
 * scale in reports.
 */
using System.Windows.Forms;

using log4net;

using EvmeVio.Application.Modules;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.Kondition.Unterarmstuetz
{
    #region module

    public class Module : EvmeVio.Modules.RequiredModules.SimpleTestModuleBase.SimpleTestModule
    {
        #region test module

        public Module()
        {
            _watcher = new KonditionDataWatcher();
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Registration uses the module ID and the event name DataChanged; calling
            // base.RegisterWatchers afterwards keeps what the inherited module registers.
            broker.AddModuleDataWatcher(ID, "DataChanged", _watcher);

            base.RegisterWatchers(broker);
        }

        protected override void OnValueChanged(string value)
        {
            // The string goes out unparsed here; the event args convert it to a double and use 0
            // when it isn't a number.
            _watcher.EmitData(value);
        }

        readonly KonditionDataWatcher _watcher;
        #endregion

        #region abstract methods

        #endregion
    }
    #endregion

    #region data

    [DataTable("Unterarmstuetz")]
    public class ModuleData : EvmeVio.Modules.RequiredModules.SimpleTestModuleBase.SimpleTestModuleData
    {
        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(ScaleType.RedYellowGreen);
        }
    }

    #endregion
}
