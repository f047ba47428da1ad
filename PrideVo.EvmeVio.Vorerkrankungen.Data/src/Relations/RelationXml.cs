/*
 * Serializable form of a RelationCollection. From and To are attributes, each BaseRelation is a
 * Relation element, and Relations passes the keyed Hashtable to and from the collection without
 * copying.
 */
using System.Collections;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Summary description for RelationXml.
	/// </summary>
    public class RelationXml
	{
        [XmlAttribute("from")]
        public ListEditMode From;

        [XmlAttribute("to")]
        public ListEditMode To;

        protected Hashtable _htRelations = new Hashtable();
        [XmlElement("Relation")]
        public BaseRelation[] RelationList
        {
            get
            {
                // The array follows Hashtable order, not Id order, so elements are written
                // unsorted.
                ArrayList al = new ArrayList(_htRelations.Values);
                return al.ToArray(typeof(BaseRelation)) as BaseRelation[];
            }
            set
            {
                _htRelations = new Hashtable();
                if (value != null)
                {
                    foreach (BaseRelation br in value)
                    {
                        // A null array leaves the table empty. Two relations with the same Id make
                        // Hashtable.Add throw ArgumentException.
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
