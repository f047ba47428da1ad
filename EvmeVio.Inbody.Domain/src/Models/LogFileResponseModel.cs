/*
 * Parses raw log-file lines into a timestamp, a sender and a text, and groups them for the admin
 * log views.
 */
using System;
using System.Globalization;

namespace EvmeVio.Inbody.Domain.Models
{
    public class LogFileResponseModel
    {
        public LogEntry[] LogEntries { get; set; }
    }

    public class LogEntry
    {
        private LogEntry(string logEntry)
        {
            // The first 23 characters must be a timestamp in the form yyyy-MM-dd HH:mm:ss,fff,
            // followed by one separator character; ParseExact throws on any other layout.
            var timestamp = logEntry.Substring(0, 23);
            Timestamp = DateTime.ParseExact(timestamp, "yyyy-MM-dd HH:mm:ss,fff", CultureInfo.InvariantCulture);
            logEntry = logEntry.Substring(24);
            // The sender is the text up to the next space, and the rest becomes LogText; for
            // example, "Worker started job" after the timestamp gives SenderId "Worker" and
            // LogText "started job". A line with no space after the timestamp makes IndexOf return
            // -1, and Substring then throws.
            SenderId = logEntry.Substring(0, logEntry.IndexOf(" ", StringComparison.Ordinal));
            LogText = logEntry.Substring(SenderId.Length + 1);
        }

        public DateTime Timestamp { get; set; }

        public string SenderId { get; set; }

        public string LogText { get; set; }

        public static LogEntry FromLogString(string logEntry)
        {
            return new LogEntry(logEntry);
        }
    }
}
