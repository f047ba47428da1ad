/*
 * Turns a raw value string into a DataChanged event whose args carry it as a double, falling back
 * to 0 when it cannot be parsed.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.OptionalModules.Kondition
{
    public class KonditionDataWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        public void EmitData(string value)
        {
            DataChanged?.Invoke(this, new KonditionDataChangedEventargs(value));
        }
    }

    public class KonditionDataChangedEventargs : DataChangeEventArgs
    {
        public KonditionDataChangedEventargs(string value)
        {
            // double.TryParse here uses the current culture, so whether a decimal comma or point
            // is accepted depends on the locale; null or text like "abc" yields 0.
            if (double.TryParse(value, out double result))
            {
                Value = result;
            }
            else
            {
                Value = 0;
            }
        }

        public double Value { get; }
    }
}
