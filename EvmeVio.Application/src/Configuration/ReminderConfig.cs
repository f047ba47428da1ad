/*
 * Caches the result of Reminder.Configuration.GetConfiguration(false) in a static field. When that
 * call returns null, it logs a warning and falls back to a new Reminder.ReminderConfig. Refresh
 * clears the cache, so the next Config access loads again.
 */
using EvmeVio.Application.Reminder;
using log4net;

namespace EvmeVio.Application.Configuration
{
    public class ReminderConfig
    {
        private static Reminder.ReminderConfig _config;

        public static Reminder.ReminderConfig Config
        {
            get
            {
                if (_config == null)
                {
                    _config = Reminder.Configuration.GetConfiguration(false);

                    if (_config == null)
                    {
                        LogManager.GetLogger(typeof(EvmeVio.Application.Configuration.ReminderConfig)).Error("WARNING! Reminder.Configuration was empty. Using new config.");
                        _config = new Reminder.ReminderConfig();
                    }
                }
                return _config;
            }
        }

        public static void Refresh()
        {
            _config = null;
        }
    }
}
