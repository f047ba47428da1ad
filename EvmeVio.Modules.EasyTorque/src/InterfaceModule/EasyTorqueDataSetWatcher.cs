using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.EasyTorque;

namespace EvmeVio.Modules.EasyTorque.InterfaceModule {
    /// <summary>
    /// The interface module's "EasyTorqueDataSet" watcher: hands each measured data set, with the
    /// module and measurement it belongs to, to the evaluation modules (and back to the interface
    /// module, which keeps the measurement records for the export).
    /// </summary>
    public class EasyTorqueDataSetWatcher : IModuleDataWatcher {

        public event DataChangedEventHandler DataChanged;

        internal void OnNewEasyTorqueData(string moduleId, string measurementId, EasyTorqueDataSet data) {
            if (DataChanged != null)
                DataChanged(this, new EasyTorqueDataChangedEventArgs(moduleId, measurementId, data));
        }
    }

    /// <summary>
    /// One measured data set of a measurement; the evaluation module whose measureId is
    /// MeasurementId takes it.
    /// </summary>
    public class EasyTorqueDataChangedEventArgs : DataChangeEventArgs {

        public EasyTorqueDataChangedEventArgs(string moduleId, string measurementId, EasyTorqueDataSet data) {
            ModuleId = moduleId;
            MeasurementId = measurementId;
            EasyTorqueData = data;
        }

        public string ModuleId { get; private set; }

        public string MeasurementId { get; private set; }

        public EasyTorqueDataSet EasyTorqueData { get; private set; }
    }
}
