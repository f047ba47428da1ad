/*
 * Serializable form of a module relation collection. From and To become attributes, each stored
 * ModuleRelation becomes a ModuleRelation element, and Relations passes the keyed Hashtable to and
 * from ModuleRelationCollection.
 */
using System.Collections;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Summary description for ModuleRelationXml.
	/// </summary>
    public class ModuleRelationXml
	{
        [XmlAttribute("from")]
        public ListEditMode From;

        [XmlAttribute("to")]
        public ListEditMode To;

        protected Hashtable _htRelations = new Hashtable();
        [XmlElement("ModuleRelation")]
        public ModuleRelation[] RelationList
        {
            get
            {
                ArrayList al = new ArrayList(_htRelations.Values);
                return al.ToArray(typeof(ModuleRelation)) as ModuleRelation[];
            }
            set
            {
                // The setter replaces the whole table, and a null array leaves it empty. Two
                // relations with the same Id make Hashtable.Add throw ArgumentException.
                _htRelations = new Hashtable();
                if (value != null)
                {
                    foreach (ModuleRelation br in value)
                    {
                        _htRelations.Add(br.Id, br);
                    }
                }
            }
        }

        [XmlIgnore()]
        public Hashtable Relations
        {
            get { return _htRelations; }
            set { _htRelations = value; }
        }
    
	}
}
