/*
 * Module data that can also feed reports: a record turns itself into a report parameter for a
 * provider, customer and check, creates its report scale and averages a set of parameters.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Application.Modules
{
    public abstract class AbstractReportModuleData : AbstractModuleData
    {
        public abstract IReportParameter ToReportParameter(String providerId, Customer customer, Check relatedCheck);

        public abstract IScale CreateReportScale();

        public abstract Object CreateAverage(IReportParameter[] parameter);
    }
}
