/*
 * Pairs a training level with a localized label for a combo box, and ToString returns that label
 * as the item's display text.
 */
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.PWCi;

namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    class ComboboxTrainlevelItem
    {
        public ComboboxTrainlevelItem(PWCiConfiguratorParameterSet.Trainlevels trainlevel)
        {
            Trainlevel = trainlevel;
            // With no GlobalizationManager instance, Name stays null; otherwise the lookup key is
            // "cbTrainlevel." plus the enum member's name.
            Name = GlobalizationManager.Instance?.GetUIString(typeof(Properties), "cbTrainlevel." + trainlevel.ToString());
        }

        public PWCiConfiguratorParameterSet.Trainlevels Trainlevel
        {
            get; private set;
        }
        public string Name
        {
            get; private set;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
