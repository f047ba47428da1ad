/*
 * Reads MySQL connection and local-server settings from one XML configuration element into
 * properties that are set only here. The constructor sets the default DatabasePath and then runs
 * the readers in a fixed order. The connection-string reader runs first and throws
 * MySqlConnectorException(220101) when that element is missing or empty, so nothing else is read
 * in that case. The other readers leave a property at its default when its element or attribute is
 * absent. A malformed value makes bool.Parse or int.Parse throw a FormatException.
 */
using System.Xml;

using log4net;

namespace EvmeVio.Application.Database.MySqlConnection
{
    public class MySQLConfiguration
    {
        public MySQLConfiguration (XmlNode configurationNode)
        {
            // This default survives only if no databasePath element with text is found; the
            // $COMMON_USER_PATH token is stored as it is, not expanded here.
            DatabasePath = "$COMMON_USER_PATH\\data";
            ReadConnectionString(configurationNode);
            ReadInternalServerConfiguration(configurationNode);
            ReadDatabasePath(configurationNode);
            ReadCloudConfiguration(configurationNode);
        }
        public string ConnectionString { get; private set; }
        public bool StartInternalServer { get; private set; }
        /// <summary>
        /// Stays 0 when the internalServer element has no port attribute; this value goes directly
        /// into the generated ini file.
        /// </summary>
        public int InternalServerPort { get; private set; }
        public int WaitAfterStartProcess { get; private set; }
        public string InternalServerBin { get; private set; }
        public string DatabasePath { get; private set; }
        public bool StartVPN { get; private set; }
        public bool SlowFlushMethod { get; private set; }
        public bool EnableTableCache { get; private set; }   
        //Tables stay open in Cache, even if not used. This uses more memory, but is faster.
        public bool EnableCompression { get; private set; }  //Compress all information sent between client and server.
        //Compression is not needed in the normal case because data will be transferred locally. 
        public int DefaultCommandTimeOut { get; private set; }   //Timeout for single Sql commands
        /// <summary>
        /// Both timeouts default in ReadConnectionString: 180 for commands and 60 for connecting.
        /// </summary>
        public int ConnectionTimeOut { get; private set; }       //Timeout for establish connection to database


        /// <summary>
        /// Only the element's first text child is read; for example,
        /// &lt;databasePath&gt;D:\db&lt;/databasePath&gt; gives D:\db, used as it is without
        /// ProcessPath.
        /// </summary>
        private void ReadDatabasePath(XmlNode configurationNode)
        {
            XmlNode databasePathNode = configurationNode.SelectSingleNode("databasePath");
            if (databasePathNode == null)
            {
                return;
            }

            XmlNode valueNode = databasePathNode.SelectSingleNode("text()");
            if (valueNode != null)
            {
                DatabasePath = valueNode.Value;
            }
        }

        private void ReadCloudConfiguration(XmlNode configuration)
        {
            XmlNode vpnNode = configuration.SelectSingleNode("cloud");
            if (vpnNode == null)
            {
                return;
            }

            // An attribute value such as "true" or "False" parses case-insensitively; a value like
            // "yes" throws a FormatException.
            if (vpnNode.Attributes != null && vpnNode.Attributes["startVPN"] != null)
            {
                StartVPN = bool.Parse(vpnNode.Attributes["startVPN"].Value);
            }
        }

        private void ReadInternalServerConfiguration(XmlNode configurationNode)
        {
            XmlNode internalServerNode = configurationNode.SelectSingleNode("internalServer");
            if (internalServerNode == null)
            {
                return;
            }
            // Each attribute is optional and set on its own; for example, port="3307" without
            // start leaves StartInternalServer false.
            if (internalServerNode.Attributes != null)
            {
                if (internalServerNode.Attributes["start"] != null)
                    StartInternalServer = bool.Parse(internalServerNode.Attributes["start"].Value);
                if (internalServerNode.Attributes["port"] != null)
                    InternalServerPort = int.Parse(internalServerNode.Attributes["port"].Value);
                if (internalServerNode.Attributes["waitAfterStart"] != null)
                    WaitAfterStartProcess = int.Parse(internalServerNode.Attributes["waitAfterStart"].Value);
                if(internalServerNode.Attributes["slowFlushMethod"] != null)
                    SlowFlushMethod = bool.Parse(internalServerNode.Attributes["slowFlushMethod"].Value);
            }

            // The element's text is the server binary path; without text, InternalServerBin stays
            // null while the attributes above still apply.
            XmlNode valueNode = internalServerNode.SelectSingleNode("text()");
            if (valueNode == null) return;
            
            InternalServerBin = valueNode.Value;
            // The raw text is passed through ApplicationHelperTools.ProcessPath before it is
            // stored.
            InternalServerBin = ApplicationHelperTools.ProcessPath(InternalServerBin);
        }

        /// <summary>
        /// The logger is registered under MySQLDataConnector's type, so these warnings appear under
        /// that logger's name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MySQLDataConnector));

        private void ReadConnectionString(XmlNode configurationNode)
        {
            XmlNode stringNode = configurationNode.SelectSingleNode("connectionString");
            // FirstChild is null for an empty element such as <connectionString/>, which is
            // handled the same way as a missing one.
            if(stringNode == null || stringNode.FirstChild==null) {

                if (Logger.IsWarnEnabled)
                    Logger.Warn("Initialize: No connectionString available in configuration");
                throw new MySqlConnectorException(220101);
            }

            // Defaults to true; only an explicit value that parses as false, such as
            // enableTableCache="false", turns it off.
            EnableTableCache = stringNode.Attributes == null ||
                                stringNode.Attributes["enableTableCache"] == null ||
                                stringNode.Attributes["enableTableCache"].Value == null ||
                                bool.Parse(stringNode.Attributes["enableTableCache"].Value);

            // Follows the same rule as the table cache flag: it is on unless enableCompression
            // parses as false.
            EnableCompression = stringNode.Attributes == null ||
                                stringNode.Attributes["enableCompression"] == null ||
                                stringNode.Attributes["enableCompression"].Value == null ||
                                bool.Parse(stringNode.Attributes["enableCompression"].Value);

            // An attribute such as defaultCommandTimeout="300" replaces 180; a non-numeric value
            // throws a FormatException.
            DefaultCommandTimeOut = stringNode.Attributes == null ||
                                    stringNode.Attributes["defaultCommandTimeout"] == null||
                                    stringNode.Attributes["defaultCommandTimeout"].Value == null
                                        ? 180
                                        : int.Parse(stringNode.Attributes["defaultCommandTimeout"].Value);

            ConnectionTimeOut = stringNode.Attributes == null ||
                                stringNode.Attributes["connectionTimeout"] == null ||
                                stringNode.Attributes["connectionTimeout"].Value == null
                                    ? 60
                                    : int.Parse(stringNode.Attributes["connectionTimeout"].Value);

            // The string itself is built from the whole configuration node by
            // ApplicationHelperTools.GetConnectionString, not from the text of this element.
            ConnectionString = ApplicationHelperTools.GetConnectionString(configurationNode);
        }
    }
}
