/*
 * Keeps BaseRelation objects keyed by Id for one fixed pair of list kinds, as the general
 * counterpart of ModuleRelationCollection. RelationSummary owns one per pair and serializes it
 * through RelationXml, which shares this Hashtable. When an entry is deleted it calls ReOrganize,
 * after which Refactor drops every relation left with no targets.
 */
using System;
using System.Collections;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Summary description for RelationCollection.
	/// </summary>
	public class RelationCollection:ICollection
	{
        protected Hashtable _htRelations;
        protected ListEditMode _from;
        protected ListEditMode _to;
        
		public RelationCollection()
		{
            _htRelations = new Hashtable();
        }


        /// <summary>
        /// Sets the pair that ReOrganize compares modes against. Instances from the bare
        /// constructor keep the default ListEditMode value for both sides.
        /// </summary>
        public static RelationCollection CreateNew(ListEditMode from, ListEditMode to)
        {
            RelationCollection rc = new RelationCollection();
            rc._htRelations = new Hashtable();
            rc._from = from;
            rc._to = to;

            return rc;
        }


        [System.Xml.Serialization.XmlIgnore]
        public int Count
        {
            get { return _htRelations.Count; }
        }


        [System.Xml.Serialization.XmlIgnore]
        public bool IsSynchronized
        {
            get { return _htRelations.IsSynchronized; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public object SyncRoot
        {
            get { return _htRelations.SyncRoot; }
        }

        #region ICollection Members

        public void CopyTo(Array array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            // Rejects multi-dimensional arrays and arrays too short from index onward. Example:
            // with 2 relations, length 4 and index 3, 2 > 1, so it throws.
            if ((array.Rank > 1) || (index >= array.Length) || (_htRelations.Count > array.Length - index))
                throw new ArgumentException("array");

            ArrayList al = new ArrayList(_htRelations.Values);

            for (int i = 0; i < al.Count; i++)
            {
                array.SetValue(al[i], index + i);
            }

        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return _htRelations.Values.GetEnumerator();	
        }

        #endregion


        /// <summary>
        /// Get a relation with specific
        /// relations to the corresponding relations
        /// </summary>
        public virtual BaseRelation this[int index]
        {
            get 
            {
                // Reading a missing index creates and stores an empty BaseRelation with that Id,
                // so the indexer also adds entries.
                if (_htRelations[index] == null)
                {
                    BaseRelation br = new BaseRelation();
                    br.Id = index;

                    _htRelations.Add(index, br);
                }
                return _htRelations[index] as BaseRelation;
            }
        }

        /// <summary>
        /// Updates a relation in the collection
        /// </summary>
        /// <param name="rel"></param>
        public virtual void UpdateRelation(BaseRelation rel)
        {
            // Inserts or replaces the entry under rel.Id. Add instead throws ArgumentException on
            // a duplicate Id.
            _htRelations[rel.Id] = rel;
        }

        public void RemoveRelation(int id)
        {
            _htRelations.Remove(id);
        }


        public virtual void Add(BaseRelation rel)
        {
            this._htRelations.Add(rel.Id,rel); 
        }




        public RelationXml ToRelationXml()
        {
            RelationXml rcx = new RelationXml();
            // Shares this Hashtable with the RelationXml rather than copying it.
            rcx.Relations = _htRelations;
            rcx.From = _from;
            rcx.To = _to;

            return rcx;
        }

        public static RelationCollection  FromRelationXml(RelationXml relXml)
        {
            RelationCollection rc = CreateNew(relXml.From, relXml.To);
            rc._htRelations = relXml.Relations;
            return rc;
        }






        /// <summary>
        /// removes the relations of an entry from the collection.
        /// </summary>
        /// <param name="id"></param>
        public virtual int ReOrganize(int id, ListEditMode mode)
        {
            int count = 0;
            // On the source side, the entry's own relation is removed and counted by the length of
            // its RelationsTo. On the target side, RemoveRelation(id) is called on every relation,
            // counting one per relation visited. Either way, Refactor then removes relations left
            // empty and adds how many it removed.
            if (_from == mode)
            {
                if (this[id] != null)
                {
                    count += this[id].RelationsTo.Length;
                    _htRelations.Remove(id);
                }
            }
            else if(_to == mode)
            {
             
                foreach (int i in _htRelations.Keys)
                {
                    ((BaseRelation)this._htRelations[i]).RemoveRelation(id);
                    count++;
                }
            }
            count += this.Refactor();
            return count;

        }


        /// <returns>
        /// Anzahl entfernter
        /// </returns>
        public virtual int Refactor()
        {
            int count = 0;
            // Keys are gathered first and removed in a second loop, because changing a Hashtable
            // while enumerating its keys throws InvalidOperationException. Example: with keys 1, 2
            // and 3 and only relation 2 having no targets, al holds 2, which is removed, and 1 is
            // returned.
            ArrayList al = new ArrayList();
            foreach (int i in _htRelations.Keys)
            {
                if (((BaseRelation)_htRelations[i]).RelationsTo.Length == 0)
                {
                    al.Add(i);
                }
            }

            foreach (int i in al)
            {
                _htRelations.Remove(i);
                count++;
            }

            return count;
        }

	}
}
