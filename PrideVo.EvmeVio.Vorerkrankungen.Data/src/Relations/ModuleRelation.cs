/*
 * Keeps, for one entry, a list of module ids to lock, as a relation built on BaseRelation. The ids
 * live in _moduleIds. ModulesToLock is the serialized view, and its setter maps each id through
 * the embedded module list, so an id that was replaced points at the current module. AddModuleId
 * and RemoveModuleId edit the same list.
 */
using System;
using System.Collections;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Modules;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Summary description for ModuleRelation.
	/// </summary>
    public class ModuleRelation:BaseRelation
	{
        protected ArrayList _moduleIds;


		public ModuleRelation()
		{
		}

        /// <summary>
        /// creates a module relation
        /// </summary>
        /// <returns></returns>
        public static ModuleRelation CreateNew()
        {
            // CreateNew fills both lists so that AddModuleId and RemoveModuleId work at once. The
            // bare constructor leaves _moduleIds null until ModulesToLock is read or set.
            ModuleRelation br = new ModuleRelation();
            br._alRelations = new ArrayList();
            br._id = 0;
            br._moduleIds = new ArrayList();

            return br;
        }




        [XmlElement("ModuleToLock", typeof(string))]
        public string[] ModulesToLock
        {
            get
            {
                if (_moduleIds == null)
                    _moduleIds = new ArrayList();

                // Returns a copy as a string array, so edits to the returned array don't reach
                // _moduleIds.
                return _moduleIds.ToArray(typeof(string)) as string[];
            }
            set
            {
                if (value == null)
                {
                    _moduleIds = new ArrayList();
                }
                else
                {
                    // save ids
                    _moduleIds = new ArrayList(value);
                }

                // asign new ids to modules which have been updated
                ModuleList ml = ModuleList.Create();
                // Each id found in modules.xml as an id or oldId becomes that entry's id, and
                // unmatched ids stay as they are. Example: with an entry id "B2" oldId "B", the
                // input {"A","B"} is stored as {"A","B2"}. ModuleList.Create reads the embedded
                // resource again on every set.
                for (int i = 0; i < _moduleIds.Count; i++)
                {
                    _moduleIds[i] = ml.GetModuleId(_moduleIds[i].ToString());
                }
            }
        }

        public void AddModuleId(string id)
        {
            if(!_moduleIds.Contains(id))
                _moduleIds.Add(id);
        }


        public void RemoveModuleId(string id)
        {
            _moduleIds.Remove(id);
        }
	}
}
