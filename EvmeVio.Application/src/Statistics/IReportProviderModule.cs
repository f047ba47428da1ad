/*
 * Lets a module expose its statistics data controller under a string ID.
 */
using EvmeVio.Application.Modules;

namespace EvmeVio.Application.Statistics
{
    public interface IReportProviderModule
    {


        StatisticsDataController StatisticsController
        {
            get;
        }

        string ID
        {
            get;
        }
    }
}
