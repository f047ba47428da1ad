/*
 * Deserializes the interface settings from an evderelInterfaceConfig XML element through one
 * shared XmlSerializer, falling back to a default object when the node is missing or cannot be
 * read. The class also holds a static list that pairs short scale labels with the model IDs the
 * controller tests.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using log4net;

namespace EvmeVio.Application.Interfaces.Evderel
{
    [XmlRoot("evderelInterfaceConfig")]
    public class EvderelInterfaceConfig
    {
        [XmlIgnore]
        private static List<KeyValuePair<string, string>> _supportedScaleModels;

        public static EvderelInterfaceConfig FromXml(XmlNode node)
        {
            if (node == null)
            {
                return new EvderelInterfaceConfig();
            }

            try
            {
                return (EvderelInterfaceConfig)_serializer.Deserialize(new XmlNodeReader(node));
            }
            catch (Exception)
            {
                return new EvderelInterfaceConfig();
            }
        }

        /// <summary>
        /// Rebuilds the shared list on each call; the values are the IDs compared in
        /// EvderelController, and the keys are shorter labels.
        /// </summary>
        private void GetScaleModelIDs()
        {
            _supportedScaleModels = new List<KeyValuePair<string, string>>();
            _supportedScaleModels.Add(new KeyValuePair<string, string>("XBIA 900", "XBIA 900"));
            _supportedScaleModels.Add(new KeyValuePair<string, string>("XC 357", "X-CONTACT 357"));
            _supportedScaleModels.Add(new KeyValuePair<string, string>("VENUS", "VENUS 5.5"));
            _supportedScaleModels.Add(new KeyValuePair<string, string>("ioi 353", "IOI 353"));
        }

        /// <summary>
        /// Built once when the type loads and reused, because constructing an XmlSerializer for a
        /// type is costly.
        /// </summary>
        [XmlIgnore]
        private static XmlSerializer _serializer = new XmlSerializer(typeof(EvderelInterfaceConfig));
    }
}
