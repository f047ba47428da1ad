using System;
using System.Collections;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Beschreibt die Beziehung eines CaptionObjects, welches eine Relation eingehen kann
	/// </summary>
	public class BaseRelation
	{
		protected ArrayList _alRelations;
		protected int _id;

		public BaseRelation()
		{
			_alRelations = new ArrayList();
		}

		public static BaseRelation CreateNew()
		{
			BaseRelation br = new BaseRelation();
			br._alRelations = new ArrayList();
			br._id = 0;
			return br;
		}

		/// <summary>
		/// Id des CaptionObjects, welches eine Relation eingehen kann
		/// </summary>
		[XmlAttribute("id")] public int Id
		{
			get{return _id;}
			set{_id = value;}
		}

		/// <summary>
		/// Liste aller CaptionObjects zu denen die Relation geht
		/// </summary>
		[XmlElement("RelationTo",typeof(int))] public int[] RelationsTo
		{
			// Returns a new array each time, so editing it does not change the relation. Use
			// AddRelation and RemoveRelation instead.
			get{return _alRelations.ToArray(typeof(int)) as Int32[]; }
			set
			{
				// Null becomes an empty list, so RelationsTo never returns null.
				if(value == null) 
				{ _alRelations = new ArrayList(); return; }
				// Arrays are taken as given, duplicates included. Only AddRelation skips
				// duplicates.
				_alRelations = new ArrayList(value);
			}
		}

		public void AddRelation(int id)
		{
			if(!_alRelations.Contains(id))
				_alRelations.Add(id);
		}

		public void RemoveRelation(int id)
		{
			// Removes the first occurrence only. An absent id is ignored.
			_alRelations.Remove(id);
		}
	}
}
