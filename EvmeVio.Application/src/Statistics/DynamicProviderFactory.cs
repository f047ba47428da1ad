/*
 * Loads the type named in CustomType by reflection, creates it as an IDynamicProviderCreator,
 * configures it with Config and returns its providers; exceptions are logged and give an empty
 * array, and one specific type name gives null.
 */
using System;
using log4net;
using EvmeVio.Application.Printing;

namespace EvmeVio.Application.Statistics
{
    internal class DynamicProviderFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DynamicProviderFactory));

        internal static IDynamicReportProvider[] Create(CustomElement entry)
        {
            try
            {
                // Type.GetType returns null for an unknown name, so ToString below throws and the
                // catch returns the empty array.
                var customType = Type.GetType(entry.CustomType);

                if (customType.ToString() ==
                    "EvmeVio.Modules.OptionalModules.SimpleTest.UserDefinedPrintDefinition")
                    return null;

                var creator = (IDynamicProviderCreator) customType.TryCreateInstance();
                if (creator != null)
                {
                    creator.Configure(entry.Config);
                    return creator.CreateDynamicStatisticsProvider();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            return new IDynamicReportProvider[0];
        }
    }
}
