/*
 * Writes one log4net info line per API call, using a logger named after the runtime type, and then
 * raises LogEntryAdded with empty event arguments.
 */
using System;
using log4net;

namespace EvmeVio.Components.APIWrapper
{
    public class Log4NetLogger : IApiLogger
    {
        public event EventHandler LogEntryAdded;

        public void Log(DateTime date, int durationInMilliseconds, string uri, int status, string description)
        {
            var logger = LogManager.GetLogger(this.GetType());
            logger.Info($"{date} ({durationInMilliseconds} ms): {status} ({description}) {uri}");
            this.LogEntryAdded?.Invoke(this, EventArgs.Empty);
        }
    }
}
