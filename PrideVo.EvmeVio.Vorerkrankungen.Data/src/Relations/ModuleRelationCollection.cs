/*
 * Stores module relations in a Hashtable keyed by their integer Id, for one fixed pair of list
 * kinds (_from, _to). It converts to and from ModuleRelationXml for serialization by handing over
 * the same Hashtable. ReOrganize removes references to a deleted entry according to which side of
 * the pair its kind is on. Refactor here prunes nothing.
 */
using System;
using System.Collections;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Summary description for ModuleRelationCollection.
	/// </summary>
	public class ModuleRelationCollection:ICollection
	{
        protected System.DateTime CREATED;

        protected Hashtable _htRelations;
        protected ListEditMode _from;
        protected ListEditMode _to;
        
     /// <summary>
     /// Returns 0 and removes nothing, so relations whose lists become empty stay in the table.
     /// ReOrganize adds this result to its count.
     /// </summary>
     public virtual int Refactor()
        {
            return 0;
        }


		public ModuleRelationCollection()
		{
            CREATED = DateTime.Now;
            _htRelations = new Hashtable();
        }


        public static ModuleRelationCollection CreateNewModuleRelation(ListEditMode from, ListEditMode to)
        {
            ModuleRelationCollection rc = new ModuleRelationCollection();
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

            // Example: with 3 relations, an array of length 5 and index 3, 3 > 5 - 3, so
            // ArgumentException is thrown.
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

        /// <summary>
        /// Enumerates the relation objects, not their Id keys, in Hashtable order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _htRelations.Values.GetEnumerator();	
        }

        #endregion


        /// <summary>
        /// Get a relation with specific
        /// relations to the corresponding relations
        /// </summary>
        public virtual ModuleRelation this[int index]
        {
            get 
            {
                // A missing id gives null from the Hashtable. Reading an unknown index therefore
                // creates and stores a new empty ModuleRelation with that Id, and the read raises
                // Count.
                if (_htRelations[index] == null)
                {
                    ModuleRelation br = new ModuleRelation();
                    br.Id = index;

                    _htRelations.Add(index, br);
                }
                return _htRelations[index] as ModuleRelation;
            }
        }

        /// <summary>
        /// Updates a relation in the collection
        /// </summary>
        /// <param name="rel"></param>
        public virtual void UpdateRelation(ModuleRelation rel)
        {
            // Inserts or overwrites the entry under rel.Id. Add, by contrast, throws
            // ArgumentException when that Id is already present.
            _htRelations[rel.Id] = rel;
        }

        public void RemoveRelation(int id)
        {
            _htRelations.Remove(id);
        }


        public virtual void Add(ModuleRelation rel)
        {
            this._htRelations.Add(rel.Id,rel); 
        }




        public ModuleRelationXml ToModuleRelationXml()
        {
            ModuleRelationXml rcx = new ModuleRelationXml();
            // The xml object gets the same Hashtable, not a copy, so changes made through either
            // side show in both.
            rcx.Relations = _htRelations;
            rcx.From = _from;
            rcx.To = _to;

            return rcx;
        }

        public static ModuleRelationCollection  FromModuleRelationXml(ModuleRelationXml relXml)
        {
            ModuleRelationCollection rc = CreateNewModuleRelation(relXml.From, relXml.To);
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
            // If the deleted entry's kind is the source side, its own relation is dropped and the
            // count grows by the length of its RelationsTo. If it is the target side,
            // RemoveRelation(id) is called on every stored relation and the count grows by one for
            // each relation visited. Any other mode leaves the table unchanged.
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
                    ((ModuleRelation)this._htRelations[i]).RemoveRelation(id);
                    count++;
                }
            }
            count += this.Refactor();
            return count;

        }
	}
}
