/*
 * Forwards each log string to log4net at Info level, skipping the call when Info logging is
 * disabled.
 */
using log4net;

using PrideVo.EvmeVio.Vorerkrankungen.Data;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
	public class DataLogger : ILogfile
	{
		private readonly static ILog _logger = LogManager.GetLogger(typeof(DataLogger));

		public void WriteLogString(string log)
		{
			if (_logger.IsInfoEnabled)
			{
				_logger.Info(log);
			}
		}
	}
}
