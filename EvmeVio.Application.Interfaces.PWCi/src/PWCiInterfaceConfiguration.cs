/*
 * Machine-side PWCi settings read from the application's configuration XML: executable paths,
 * argument templates with §NAME§ placeholders, exchange file paths and a button label. FromXml
 * never returns null, because a node that fails to deserialize yields an instance with all
 * defaults.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Interfaces.PWCi
{
    [XmlRoot("PWCiInterfaceConfig")]
    public class PWCiInterfaceConfiguration
    {
        private static readonly XmlSerializer _serializer =
            new XmlSerializer(typeof (PWCiInterfaceConfiguration));

        /// <summary>
        /// Without a name, XmlElement uses the field name as the element name. These two executable
        /// paths default to null.
        /// </summary>
        [XmlElement]
        public string ExternalConfiguratorExecutable;

        [XmlElement]
        public string ExternalEvaluatorExecutable;

        [XmlElement]
        public string ExternalPWCPrepExecutableParams = "/P:\"§PREPFILE§\" /C:\"§CONFIGFILE§\"";

        [XmlElement]
        public string ExternalPWCEvalExecutableParams = "/D:\"§DATAFILE§\" /E:\"§EVALFILE§\"";

        /// <summary>
        /// Exchange files default to fixed names in the current user's temp folder, evaluated when
        /// the object is constructed.
        /// </summary>
        [XmlElement]
        public string ExternalPWCCustomerInfoFile = Path.Combine(System.IO.Path.GetTempPath(),"ePWCPrep.xml");

        [XmlElement]
        public string ExternalPWCConfigFile = Path.Combine(System.IO.Path.GetTempPath(),"ePWCConf.xml");

        [XmlElement]
        public string ExternalPWCDataFile = Path.Combine(System.IO.Path.GetTempPath(),"ePWCData.xml");

        [XmlElement]
        public string ExternalPWCEvalFile = Path.Combine(System.IO.Path.GetTempPath(),"ePWCEval.xml");

        [XmlElement]
        public string ExternalPWCButtonName = "PWCi";

        internal static PWCiInterfaceConfiguration FromXml(XmlNode xmlNode)
        {
            try
            {
                return (PWCiInterfaceConfiguration)_serializer.Deserialize(new XmlNodeReader(xmlNode));
            }
            catch (Exception)
            {
                return new PWCiInterfaceConfiguration();
            }
        }
    }
}
