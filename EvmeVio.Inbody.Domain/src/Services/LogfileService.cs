/*
 * Reads the communication log file named in configuration, either parsing every line into LogEntry
 * objects sorted by timestamp or only counting lines. Both readers find the file through
 * GetLogfile. Any failure, including a missing setting or file, is wrapped in an exception naming
 * the path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Configuration;
using com.evmevio.applicationframework.Domain;
using EvmeVio.Inbody.Domain.Models;

namespace EvmeVio.Inbody.Domain.Services
{
    public class LogfileService : Service
    {
        private readonly IApplicationContext _context;

        public LogfileService(IApplicationContext context)
        {
            _context = context;
        }

        public LogFileResponseModel GetLogData()
        {
            String logfile = null;
            try {
                logfile = GetLogfile();
                List<LogEntry> entries = new List<LogEntry>();
                // FileShare.ReadWrite lets the file be opened while another writer still holds it
                // open.
                using (FileStream fs = new FileStream(logfile, FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite)) {
                    using (StreamReader streamReader = new StreamReader(fs)) {
                        String logLine;
                        while ((logLine = streamReader.ReadLine()) != null) {
                            entries.Add(LogEntry.FromLogString(logLine));
                        }
                    }
                }
                // OrderBy is stable, so entries with equal timestamps keep their file order.
                return new LogFileResponseModel {LogEntries = entries.OrderBy(entry => entry.Timestamp).ToArray()};
            }
            catch(Exception e) {
                // If GetLogfile itself throws, logfile is still null, so this message carries no
                // path.
                throw new Exception("Cannot read logfile " + logfile, e);
            }
        }

        /// <summary>
        /// The path comes from the setting communication.log in section admin. Environment
        /// variables such as %TEMP% are expanded before the existence check.
        /// </summary>
        private String GetLogfile()
        {
            var logfile = _context.GetConfiguration()["admin", "communication.log"];
            if (logfile == null) {
                throw new Exception("Log file not configured. Please specify admin/communication.log");
            }
            logfile = Environment.ExpandEnvironmentVariables(logfile);
            if (!File.Exists(logfile)) {
                throw new Exception("Logfile does not exist: " + logfile);
            }

            return logfile;
        }

        /// <summary>
        /// Counts lines the same way GetLogData reads them, without parsing; an empty file gives 0.
        /// </summary>
        internal int GetLineCount()
        {
            String logfile = null;
            int result = 0;
            try {
                logfile = GetLogfile();
                using (FileStream fs = new FileStream(logfile, FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite)) {
                    using (StreamReader streamReader = new StreamReader(fs)) {                        
                        while (streamReader.ReadLine() != null) {
                            result++;
                        }
                    }
                }
            } catch (Exception e) {
                throw new Exception("Cannot read logfile " + logfile, e);
            }
            return result;
        }
    }
}
