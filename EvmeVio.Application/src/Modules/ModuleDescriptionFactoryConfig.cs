/*
 * XML-mapped settings with a type attribute and repeated dataObjectType names; each assignment of
 * the names rebuilds DataTypes by resolving every name with Type.GetType, so a null list gives an
 * empty array and an unresolved name gives a null entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvmeVio.Application.Modules {
    public class ModuleDescriptionFactoryConfig {
        private string[] _typenames;

        [XmlAttribute ("type")]
        public string Type = "";

        [XmlElement ("dataObjectType")]
        public string[] DataObjectTypes {
            get { return _typenames; }
            set {
                List<Type> types = new List<Type> ();

                if (value != null) {
                    foreach (string s in value)
                        types.Add (System.Type.GetType (s));
                }

                DataTypes = types.ToArray ();
                _typenames = value;
            }
        }

        internal Type[] DataTypes { get; private set; } = new Type[0];
    }
}
