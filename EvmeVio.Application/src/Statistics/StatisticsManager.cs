/*
 * Keeps the registry of report providers by name and drives statistics export. StatisticsBuilder
 * turns customer checks into XML or CSV text plus a set of diagram images, and
 * CreateStatisticsData turns that into bytes and writes them to a file. XML is rendered by
 * StatisticsPrintEngine; CSV text is only encoded as Windows-1252. Construction registers two HTTP
 * command processors that list providers and describe a single provider, both reading the same
 * registry. The print structure, which decides which providers appear in reports, is loaded from a
 * per-language configuration file on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using EvmeVio.Localization;
using System.Windows.Forms;
using Path = System.IO.Path;

namespace EvmeVio.Application.Statistics
{
    internal class StatisticsManager : IStatisticsManager
    {
        private readonly EvmeVioApplication _app;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StatisticsManager));

        /// <summary>
        /// Keyed by registration name. StatisticsBuilder looks providers up here by the Ids found
        /// in the print structure.
        /// </summary>
        private readonly Dictionary<string, IReportProvider> _providers;

        internal StatisticsManager(EvmeVioApplication app)
        {
            _app = app;

            // The processors receive this manager before _providers is assigned. They read the
            // registry only when a request is handled.
            _app.HttpService.AddCommandProcessor(new StatisticsProviderOverviewProcessor(this));
            _app.HttpService.AddCommandProcessor(new StatisticsProviderProcessor(this));

            _providers = new Dictionary<string, IReportProvider>();
        }

        /// <summary>
        /// Registration names must be unique. A second registration under the same name throws
        /// StatisticsException 800100 and leaves the first in place.
        /// </summary>
        public void AddReportProvider(string name, IReportProvider provider)
        {
            if (_providers.ContainsKey(name))
                throw new StatisticsException(800100, name);

            _providers.Add(name, provider);

            if (Logger.IsInfoEnabled)
            {
                Logger.Info("Report-Provider " + name + " (" + provider.DisplayName + ") has been registered.");
            }
        }

        public void RemoveReportProvider(string name)
        {
            // Removing an unknown name throws StatisticsException 800101 instead of being ignored.
            if (false == _providers.ContainsKey(name))
                throw new StatisticsException(800101, name);

            _providers.Remove(name);
        }

        public string[] RegisteredProviders
        {
            // Returns a new array, so callers may keep or change it without affecting the
            // registry.
            get { return new List<string>(_providers.Keys).ToArray(); }
        }

        internal IEnumerable<KeyValuePair<string, IReportProvider>> GetUserDefinedModuleProviders()
        {
            // The match is a culture-sensitive StartsWith on the key. The Where is deferred and
            // evaluated each time the result is enumerated.
            return _providers.Where(p => p.Key.StartsWith("UserDefinedModules_"));
        }

        /// <summary>
        /// Returns null, after writing a debug line, both for a null or empty name and for an
        /// unregistered name. Callers must handle null.
        /// </summary>
        public IReportProvider GetProvider(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                ApplicationHelperTools.SvensDebugs(ApplicationHelperTools.GetCallingMethod(1) + " called GetProvider with name="+name);
                return null;
            }
            if (false == _providers.ContainsKey(name))
            {
                ApplicationHelperTools.SvensDebugs("Statisticsprovider not found: " + name);
                return null;
            }

            return _providers[name];
        }

        /// <summary>
        /// Builds the group statistics and writes them to filename. Any exception is shown to the
        /// user in a message box with its full text instead of being rethrown.
        /// </summary>
        public void CreateGroupCheckStatistics(IEvmeVioProgressCallback callback, Group group, DateTime from, DateTime to, GenderFilterType genderFilter, string filename, StatisticsFileType filetype)
        {
            try
            {
                // StatisticsBuilder fills this dictionary with diagram images, and the renderer
                // then reads them by the ids written into the XML.
                Dictionary<string, Image> images = new Dictionary<string, Image>();
                string statisticsData = StatisticsBuilder.CreateGroupCheckStatistics(callback, this, images, group, from, to, genderFilter, filetype);
                CreateStatisticsData(callback, images, statisticsData, filename, filetype);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void CreateLocationStatistics(IEvmeVioProgressCallback callback, CRMLocation location, DateTime from, DateTime to, GenderFilterType genderFilter, string filename, StatisticsFileType fileType)
        {
            try
            {
                Dictionary<string, Image> images = new Dictionary<string, Image>();
                string statisticsData = StatisticsBuilder.CreateLocationStatistics(callback, this, location, images, from, to, genderFilter, fileType);
                CreateStatisticsData(callback, images, statisticsData, filename, fileType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Starts a new two-step progress range, since the builder already ended its own. It
        /// converts the text to bytes by file type and overwrites filename if it exists. With a
        /// null filename the data is produced but not saved.
        /// </summary>
        private static void CreateStatisticsData(IEvmeVioProgressCallback callback, Dictionary<string, Image> images, string xml, string filename, StatisticsFileType fileType)
        {
            callback.Begin(2, EvmeVio.Localization.Application.StatisticsManager_CreatePDF);
            callback.NextStep(EvmeVio.Localization.Application.StatisticsManager_CreatePDF);

            byte[] data;
            if(fileType == StatisticsFileType.CSV)
            {
                data = StatisticsToCSVMapper(xml, images);
            }
            else
            {
                StatisticsPrintEngine pe = new StatisticsPrintEngine();
                data = pe.RenderStatistics(xml, images);
            }

            callback.NextStep(string.Format(EvmeVio.Localization.Application.StatisticsManager_SavePDFMessage, filename));

            if (filename != null)
            {
                try
                {
                    using (FileStream fStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        fStream.Write(data, 0, data.Length);
                        fStream.Flush();
                    }
                }
                catch (Exception ex)
                {
                    // A write failure is reported as warning 900101 with the file name and is not
                    // rethrown, so the progress callback is still ended.
                    EvmeVioApplication.Warn(900101, "miscellaneous", ex, filename, ex.ToString());
                }
            }

            callback.End();
        }

        private static byte[] StatisticsToCSVMapper(string xml, Dictionary<string, Image> images)
        {
            byte[] returnValue;

            // Code page 1252 is a single-byte encoding. Characters outside it are replaced by the
            // encoder's fallback.
            System.Text.Encoding cp1252 = System.Text.Encoding.GetEncoding(1252);
            returnValue = cp1252.GetBytes(xml);
            
            return returnValue;
        }

        /// <summary>
        /// Reads StatisticsPrintStructure.xml from the "modules" folder under the internal
        /// configuration path, in the current language's subfolder. ProcessPath expands the "$"
        /// placeholders. A missing file or any read or parse error yields null, and the error is
        /// logged.
        /// </summary>
        internal PrintStructureTemplate GetPrintStructure()
        {
            string fullFilename = ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine(Path.Combine("$INTERNAL_CONFIG_PATH", "modules"), "$LANGUAGE"), "StatisticsPrintStructure.xml"));

            if (false == File.Exists(fullFilename))
            {
                return null;
            }

            try
            {
                using (FileStream fs = new FileStream(fullFilename, FileMode.Open, FileAccess.Read))
                {
                    return PrintStructureTemplate.FromStream(fs);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            
            return null;
        }
    }

    #region Nested type: StatisticsProviderOverviewProcessor

    /// <summary>
    /// HTTP command "reportProviders": answers with an HTML table listing the Id, display name and
    /// description of every registered provider.
    /// </summary>
    public class StatisticsProviderOverviewProcessor : IHTTPCommandProcessor, IDisposable
    {
        private readonly IStatisticsManager _manager;

        public StatisticsProviderOverviewProcessor(IStatisticsManager manager)
        {
            _manager = manager;
        }

        #region IHTTPCommandProcessor Members

        public void ProcessCommand(WebConnection con, string parameters)
        {
            StreamWriter returnStream = HttpServer.CreateWriter(con);

            // The status line and headers are written and flushed before the body.
            returnStream.WriteLine("HTTP/1.1 200 OK");
            returnStream.WriteLine("Content-type: text/html");
            returnStream.WriteLine();

            returnStream.Flush();

            returnStream.WriteLine("<html>");
            returnStream.WriteLine("  <head>");
            returnStream.WriteLine("    <title>evmevio - registered report providers</title>");
            returnStream.WriteLine("  </head>");
            returnStream.WriteLine("  <body>");
            returnStream.WriteLine("    <h1>Registered Report-Providers</h1>");
            returnStream.WriteLine("    <table border=\"1\" cellpadding=\"2\">");
            returnStream.WriteLine("      <tr>");
            returnStream.WriteLine("        <th>ID</th><th>Name</th><th>Description</th>");
            returnStream.WriteLine("      </tr>");

            foreach (string providerName in _manager.RegisteredProviders)
            {
                IReportProvider provider = _manager.GetProvider(providerName);
                returnStream.WriteLine("      <tr>");
                // Provider values are inserted into the HTML as they are.
                returnStream.WriteLine("        <td>" + provider.Id + "</td>");
                returnStream.WriteLine("        <td>" + provider.DisplayName + "</td>");
                returnStream.WriteLine("        <td>" + provider.Description + "</td>");
                returnStream.WriteLine("      </tr>");
            }

            returnStream.WriteLine("    </table>");
            returnStream.WriteLine("  </body>");
            returnStream.WriteLine("</html>");

            returnStream.Flush();
        }

        public string Command
        {
            get { return "reportProviders"; }
        }

        public string ParameterDescription
        {
            get { return "NONE"; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }

    #endregion

    #region Nested type: StatisticsProviderProcessor

    /// <summary>
    /// HTTP command "GetReport": the first space-separated token of parameters names the provider.
    /// A known provider yields an XML "statistics/info" document with its id, name and description;
    /// an unknown one yields 404 Not Found with an empty body.
    /// </summary>
    public class StatisticsProviderProcessor : IHTTPCommandProcessor, IDisposable
    {
        private readonly IStatisticsManager _manager;

        public StatisticsProviderProcessor(IStatisticsManager manager)
        {
            _manager = manager;
        }

        #region IHTTPCommandProcessor Members

        public void ProcessCommand(WebConnection con, string parameters)
        {
            string[] xpara = parameters.Split(' ');

            StreamWriter returnStream = HttpServer.CreateWriter(con);

            // Only the first token is used, trimmed of surrounding whitespace.
            IReportProvider provider = 0 != xpara.Length ? _manager.GetProvider(xpara[0].Trim()) : null;

            if (null != provider)
            {
                returnStream.WriteLine("HTTP/1.1 200 OK");
                returnStream.WriteLine("Content-type: text/xml");
                returnStream.WriteLine();

                returnStream.Flush();

                XmlTextWriter xw = new XmlTextWriter(returnStream);

                xw.WriteStartDocument();

                xw.WriteStartElement("statistics");
                xw.WriteStartElement("info");
                xw.WriteElementString("id", provider.Id);
                xw.WriteElementString("name", provider.DisplayName);
                xw.WriteElementString("description", provider.Description);
                xw.WriteEndElement();
                xw.WriteEndElement();

                xw.WriteEndDocument();

                returnStream.Flush();
            }
            else
            {
                returnStream.WriteLine("HTTP/1.1 404 Not Found");
                returnStream.WriteLine();
                returnStream.Flush();                
            }
        }

        public string Command
        {
            get { return "GetReport"; }
        }

        public string ParameterDescription
        {
            get { return "ProviderID FunctionName CustomerId"; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }

    #endregion
}
