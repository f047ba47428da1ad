/*
 * Maps the XML "watcher" element for XmlSerializer: an observeChanges flag and a watchModules list
 * of watchModule ids, both defaulting to off and empty.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSBodyViewHandler
{
    [XmlRootAttribute("watcher")]
    public class FMSWatcherConfiguration
    {
        [XmlAttribute("observeChanges")]
        public Boolean ObserverChanges = false;

        [XmlArray("watchModules")]
        [XmlArrayItem("watchModule", typeof(string))]
        public string[] Modules = new string[0];
    }
}
