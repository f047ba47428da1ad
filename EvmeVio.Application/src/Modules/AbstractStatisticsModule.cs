/*
 * Statistics modules run the base module setup and then create a StatisticsDataController, exposed
 * through StatisticsController. An exception from that constructor is logged, when error logging
 * is enabled, instead of being rethrown to the caller.
 */
using System;
using System.Xml;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Modules
{
    public abstract class AbstractStatisticsModule : AbstractModule, IReportProviderModule
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AbstractStatisticsModule));

        /// <summary>
        /// The private setter is only used in Initialize, so this stays null until Initialize has
        /// run.
        /// </summary>
        public StatisticsDataController StatisticsController { get; private set; }

        /// <summary>
        /// If creating the statistics controller fails, false is returned even when the base
        /// initialisation succeeded.
        /// </summary>
        public override bool Initialize(string id, ModuleInfo info, XmlNode configuration, Type[] dataObjectTypes)
        {
            // The base result is held instead of returned early, so the controller is still
            // created when base initialisation reports false.
            var res = base.Initialize(id, info, configuration, dataObjectTypes);

            try
            {
                StatisticsController = new StatisticsDataController();
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error(ex);
                return false;
            }

            return res;
        }
    }
}
