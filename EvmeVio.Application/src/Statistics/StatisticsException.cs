/*
 * Statistics-specific error carrying a numeric error code and format parameters, optionally with
 * an inner exception, and reporting its error group to the base as "statistics".
 */
namespace EvmeVio.Application.Statistics
{
    public class StatisticsException : EvmeVioException
    {
        public StatisticsException(int errorcode, params object[] parameter) : base(errorcode, parameter)
        {
        }

        public StatisticsException(int errorcode, System.Exception innerException, params object[] parameter) : base(errorcode, innerException, parameter)
        {
        }

        public override string ErrorGroupName
        {
            get { return "statistics"; }
        }
    }
}
