/*
 * One Module entry of the GUI order XML: the module id, whether it starts a new page, and an order
 * attribute read into Position.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
    public class ModuleConfig
    {
        [XmlAttribute("id")]
        public String Id;


        [XmlAttribute("newPage")]
        public Boolean NewPage;

        [XmlAttribute("order")]
        public Int32 Position;

    }
}
