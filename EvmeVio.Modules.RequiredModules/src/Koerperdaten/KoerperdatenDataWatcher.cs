/*
 * Publishes body data changes to module data subscribers. OnDataChange packs size, weight, BMI and
 * the entered flag into KoerperdatenChangedEventArgs, and raises DataChanged only when a handler
 * is attached. Those event args are a DataChangeEventArgs subtype whose properties only its
 * constructor sets.
 */
#region
using EvmeVio.Application.Broker;

#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class DataWatcher : IModuleDataWatcher
    {
        #region IModuleDataWatcher Members

        public event DataChangedEventHandler DataChanged;

        #endregion

        internal void OnDataChange(double size, double weight, double bmi, bool entered)
        {
            if (DataChanged != null)
            {
                DataChanged(this, new KoerperdatenChangedEventArgs(size, weight, bmi, entered));
            }
            }
        }

    public class KoerperdatenChangedEventArgs : DataChangeEventArgs
    {
        #region Properties

        public double Size { get; private set; }
        public double Weight { get; private set; }
        public double BMI { get; private set; }
        public bool Entered { get; private set; }

        #endregion

        public KoerperdatenChangedEventArgs(double size, double weight, double bmi, bool entered)
        {
            Size = size;
            Weight = weight;
            BMI = bmi;
            Entered = entered;
        }
    }
}
