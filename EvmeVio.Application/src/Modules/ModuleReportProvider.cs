/*
 * Supplies statistics report parameters for one module data type. It reads stored data through the
 * module's StatisticsController when the module implements IReportProviderModule, and otherwise
 * falls back to BaseReportProvider. Each stored item is cast to AbstractReportModuleData and
 * converted with ToReportParameter for its customer and check. The multi-check methods skip checks
 * whose activation template has IgnoreStatistics set, and the first/last lookups return the first
 * non-null parameter met while walking the sorted checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Modules {
    public class ModuleReportProvider : BaseReportProvider {
        private readonly IModule     _module;
        private readonly Type        _moduleDataType;

        public ModuleReportProvider(IModule module, Type moduleDataType, string id, string name, string description, IReportParameterStyle style, string unit, IScale scale)
            : base (id, name, description, style, unit, scale) {
            _moduleDataType = moduleDataType;
            _module         = module;
        }

        protected IModule Module => _module;

        protected Type ModuleDataType => _moduleDataType;

        public override string ModuleId => (_module == null) ? "" : _module.ID;

        /// <summary>
        /// Creates a throwaway instance of the data type only to call its CreateAverage; the type
        /// needs a public parameterless constructor for Activator.CreateInstance, and one not
        /// deriving from AbstractReportModuleData fails at the cast.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter) {
            AbstractReportModuleData data = (AbstractReportModuleData)Activator.CreateInstance(_moduleDataType);

            return data?.CreateAverage(parameter);
        }

        public override IReportParameter[] GetReport(int sessionId, Customer customer) {
            IReportProviderModule reportModule = _module as IReportProviderModule;

            if (reportModule == null)
                return base.GetReport(sessionId, customer);

            List<IReportParameter> list = new List<IReportParameter>();

            // Loads all of the customer's data of this type across checks in one call.
            foreach (AbstractReportModuleData md in reportModule.StatisticsController.LoadData(sessionId, _moduleDataType, customer, reportModule.ID)) {
                // Each item is converted on its own, so an item that throws is logged and skipped
                // while the rest still reach the list.
                try {
                    IReportParameter rpmd = GetReportData(Id, md, customer, sessionId);
                    if (rpmd != null) {
                        list.Add(rpmd);
                    }
                }
                catch (Exception ex) {
                    ILog logger = LogManager.GetLogger(GetType ());
                    logger.Error (ex);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// An item without a CheckId, or a null customer, yields null and is left out; otherwise
        /// the item's check is loaded from the database, once per item.
        /// </summary>
        private IReportParameter GetReportData(string providerId, AbstractReportModuleData md, Customer customer, int sessionId) {
            if (md == null)
                return null;
            if (md.CheckId == null)
                return null;
            if (customer == null)
                return null;
            return md.ToReportParameter(providerId, customer, Check.LoadCheckFromDB(sessionId, md.CheckId, false));
        }

        public override IReportParameter GetReport(int sessionId, string reportProviderId, Customer customer, Check check) {
            IReportProviderModule reportModule = _module as IReportProviderModule;

            // Only the first stored item for the check is used; with a non-report module, null
            // data or no items, the base implementation answers.
            AbstractModuleData[] data = (reportModule == null) ? null : reportModule.StatisticsController.LoadData(sessionId, _moduleDataType, customer, check, reportModule.ID);

            return (data != null && data.Length != 0) ? ((AbstractReportModuleData)data[0]).ToReportParameter(reportProviderId, customer, check) : base.GetReport(sessionId, reportProviderId, customer, check);
        }

        public override IReportParameter[] GetReport(int sessionId, Customer customer, Check[] sortedChecks) {
            IReportProviderModule reportModule = _module as IReportProviderModule;

            if (reportModule == null)
                return base.GetReport(sessionId, customer, sortedChecks);

            // Data is loaded once for all checks and then filtered per check by CheckId, so items
            // whose check is not in sortedChecks are dropped.
            AbstractModuleData[] data = reportModule.StatisticsController.LoadData(sessionId, _moduleDataType, customer, reportModule.ID);

            List<IReportParameter> list = new List<IReportParameter>();

            foreach (Check check in sortedChecks) {
                // A check is skipped if any template with its TemplateID has IgnoreStatistics; a
                // check whose template id matches no template is kept.
                if (EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.Where(template => template.Id == check.TemplateID).Any(template => template.IgnoreStatistics))
                    continue;

                // Null parameters returned by ToReportParameter are left out.
                list.AddRange(data.Where(md => md.CheckId == check.Internal.CheckID).Cast<AbstractReportModuleData>().Select(md => md.ToReportParameter(_module.ID, customer, check)).Where(param => param != null));
            }

            // The result is ordered by DataTime ascending, whatever the order of sortedChecks.
            list.Sort(SortByDate);

            return list.ToArray();
        }

        public override IReportParameter GetFirstCheckParameter(int sessionId, Customer customer, Check[] sortedChecks) {
            IReportProviderModule reportModule = _module as IReportProviderModule;

            if (reportModule == null)
                return base.GetFirstCheckParameter(sessionId, customer, sortedChecks);

            // Walks from the last index down to 0, so with checks [A, B, C] it tries C, then B,
            // then A, and data is loaded per check.
            for (int i = sortedChecks.Length - 1; i >= 0; --i) {
                Check check = sortedChecks[i];
                if (EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.Where(template => template.Id == check.TemplateID).Any(template => template.IgnoreStatistics))
                    continue;

                AbstractModuleData[] data = reportModule.StatisticsController.LoadData(sessionId, _moduleDataType, customer, sortedChecks[i], reportModule.ID);

                if (data != null && data.Length != 0) {
                    IReportParameter rpmd = null;

                    foreach (AbstractModuleData md in data) {
                        // Within one check the first item giving a non-null parameter wins; if
                        // every item gives null the walk moves on to the next check.
                        rpmd = ((AbstractReportModuleData)md).ToReportParameter(reportModule.ID, customer, sortedChecks[i]);
                        if (rpmd != null)
                            break;
                    }
                    if (rpmd != null)
                        return rpmd;
                }
            }

            // No check produced a parameter, so the base class decides.
            return base.GetFirstCheckParameter(sessionId, customer, sortedChecks);
        }

        public override IReportParameter GetLastCheckParameter(int sessionId, Customer customer, Check[] sortedChecks) {
            IReportProviderModule reportModule = _module as IReportProviderModule;

            if (reportModule == null)
                return base.GetLastCheckParameter(sessionId, customer, sortedChecks);

            // Walks forward from index 1, so with checks [A, B, C] it tries B, then C, returning
            // the first non-null parameter found in the same way as the first-check lookup.
            for (int i = 1; i < sortedChecks.Length; ++i) {
                Check check = sortedChecks[i];
                if (EvmeVioApplication.Instance.Modules.ModuleActivationTemplates.Where(template => template.Id == check.TemplateID).Any(template => template.IgnoreStatistics))
                    continue;

                AbstractModuleData[] data = reportModule.StatisticsController.LoadData(sessionId, _moduleDataType, customer, sortedChecks[i], reportModule.ID);

                if (data != null && data.Length != 0) {
                    IReportParameter rpmd = null;

                    foreach (AbstractModuleData md in data) {
                        rpmd = ((AbstractReportModuleData) md).ToReportParameter(reportModule.ID, customer, sortedChecks[i]);
                        if (rpmd != null)
                            break;
                    }
                    if (rpmd != null)
                        return rpmd;
                }
            }

            return base.GetLastCheckParameter(sessionId, customer, sortedChecks);
        }

        /// <summary>
        /// Comparison for List.Sort that orders parameters by DataTime ascending.
        /// </summary>
        private int SortByDate(IReportParameter p1, IReportParameter p2) {
            return p1.DataTime.CompareTo(p2.DataTime);
        }
    }
}
