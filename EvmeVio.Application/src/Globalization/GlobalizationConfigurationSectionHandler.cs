/*
 * Turns the globalization section of the application config into a GlobalizationConfiguration
 * through XmlSerializer, so that a section which cannot be deserialized yields the default
 * configuration instead of an exception.
 */
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;
using log4net;

namespace EvmeVio.Application.Globalization
{
    public class GlobalizationConfigurationSectionHandler : IConfigurationSectionHandler
    {

        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(GlobalizationConfiguration));
        private static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(GlobalizationConfigurationSectionHandler));

       
        public object Create(object parent, object configContext, XmlNode section)
        {
            if (_logger.IsDebugEnabled)
                _logger.Debug("Reading GlobalizerConfiguration...");

            try
            {
                // XmlNodeReader lets the serializer read the section node directly; any
                // deserialization failure lands in the catch below and is logged with its cause.
                return _serializer.Deserialize(new XmlNodeReader(section));
            }
            catch (System.Exception e)
            {
                if (_logger.IsWarnEnabled)
                    _logger.Warn("Reading GlobalizerConfiguration has failed. Using default configuration.\nCause: " + e);

                return GlobalizationConfiguration.CreateDefaultConfiguration();
            }
        }
    }
}
