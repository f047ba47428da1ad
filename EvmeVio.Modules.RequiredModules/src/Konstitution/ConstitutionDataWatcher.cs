/*
 * Relays a changed constitution selection to two places: the shared body view, when one exists,
 * and any subscribers of DataChanged, who receive the new type in a ConstituionChangedEventArgs.
 */
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.RequiredModules.Konstitution {
    public class ConstituionChangedEventArgs : DataChangeEventArgs
    {
        public ConstitutionTypes ConstitutionType { get; private set; }
        internal ConstituionChangedEventArgs(ConstitutionTypes type)
        {
            this.ConstitutionType = type;            
        }
    }

    public class ConstitutionDataWatcher : IModuleDataWatcher
    {
        /// <summary>
        /// The body view is updated before subscribers are told, and each step is skipped when its
        /// target is absent.
        /// </summary>
        public void OnConstitutionChanged(ConstitutionTypes newType)
        {
            if (BodyViewController.Instance != null)
            {
                BodyViewController.Instance.SetConstitution((int)newType);
            }

            if (DataChanged != null)
            {
                DataChanged(this, new ConstituionChangedEventArgs(newType));
            }
        }

        #region IModuleDataWatcher Member

        public event DataChangedEventHandler DataChanged;

        #endregion
    }
}
