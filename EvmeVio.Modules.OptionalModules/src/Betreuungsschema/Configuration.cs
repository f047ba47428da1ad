/*
 * Maps the module's XML configuration onto objects. A root "module" element holds a "templates"
 * list, and each "template" carries id, title and workoutTemplateId attributes plus an "image"
 * child element. FromXml deserializes a configuration node into this graph with XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Configuration;
using System.Xml.Serialization;

namespace EvmeVio.Modules.OptionalModules.Betreuungsschema
{
    [XmlRoot("module")]
    public class Configuration
    {
        [XmlArray("templates")]
        [XmlArrayItem("template")]
        public List<Template> Templates { get; set; }


        /// <summary>
        /// The node is read through an XmlNodeReader, so its root must match the "module" root
        /// name. If it does not, XmlSerializer.Deserialize throws InvalidOperationException.
        /// </summary>
        public static Configuration FromXml(XmlNode node)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));

            Configuration ret = (Configuration)serializer.Deserialize(new XmlNodeReader(node));

            return ret;
        }
    }

    public class Template
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("title")]
        public string Title { get; set; }

        [XmlAttribute("workoutTemplateId")]
        public string WorkoutTemplateId { get; set; }

        [XmlElement("image")]
        public string ImagePath { get; set; }
    }
}
