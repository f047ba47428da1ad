/*
 * Passes a step-test dataset to subscribers of the module data watcher interface. SendData wraps
 * the dataset in StufentestEventArgs and raises DataChanged, raising nothing for a null dataset or
 * when no handler is attached.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    public class StufentestResultWatcher : IModuleDataWatcher
    {
        #region IModuleDataWatcher Member

        public event DataChangedEventHandler DataChanged;

        #endregion

        internal void SendData(StufentestDataset currentDataset)
        {
            if (currentDataset != null)
            {
                if (DataChanged != null)
                {
                    DataChanged(this, new StufentestEventArgs(currentDataset));
                }
            }
        }
    }

    public class StufentestEventArgs : DataChangeEventArgs
    {
        private StufentestDataset _dataset;

        internal StufentestEventArgs(StufentestDataset dataset)
        {
            // Keeps a reference rather than a copy, so handlers see the same object the sender
            // goes on changing.
            _dataset = dataset;
        }

        public StufentestDataset Dataset
        {
            get { return _dataset; }
        }
    }
}
