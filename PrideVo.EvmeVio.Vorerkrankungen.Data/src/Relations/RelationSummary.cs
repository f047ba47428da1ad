/*
 * Gathers every relation table of the data set: nine BaseRelation tables and two module tables,
 * each tied to one from/to pair of list kinds. For XML, each table is exposed as a RelationXml or
 * ModuleRelationXml property under a German element name. Getters create an empty table when none
 * exists, and setters rebuild the table from what was read. GetCollection and GetModuleCollection
 * find a table by its pair, ReOrganizeRelations clears every table touching a deleted entry, and
 * Refactor prunes empty relations.
 */
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Relations
{
	/// <summary>
	/// Summary description for RelationSummary.
	/// </summary>
	public class RelationSummary
	{
        /// <summary>
        /// Each field is one table, named source kind then target kind. The pair given to CreateNew
        /// must match the pair GetCollection tests for, or lookups miss the table.
        /// </summary>
        private RelationCollection _relMusclegroupMuscle;
        private RelationCollection _relMuscleBone;
        private RelationCollection _relMuscleJoint;
        private RelationCollection _relJointMuscle;
        private RelationCollection _relBoneJoint;
        private RelationCollection _relBoneMuscle;
        private RelationCollection _relFractureFractureAilment;
        private RelationCollection _relOPTypeLocation;
        private RelationCollection _relOPLocationAilment;


        /// <summary>
        /// Leaves every table null. XmlSerializer uses this constructor and fills the tables
        /// through the property setters. ReOrganizeRelations uses the tables without null checks,
        /// so it needs them set first by CreateNew, the getters or the setters.
        /// </summary>
        public RelationSummary()
		{

        }
        #region props

        /// <summary>
        /// Each get returns a new RelationXml that shares the table's Hashtable. A serializer
        /// reading it sees the current relations, and changes made through it also change the
        /// table.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MuskelgruppeMuskelRelationen", typeof(RelationXml))]
        public  RelationXml MuscelgroupMuscle
        {
            get
            {
                if (_relMusclegroupMuscle == null)
                {
                    _relMusclegroupMuscle = RelationCollection.CreateNew(ListEditMode.MuscleGroup, ListEditMode.Muscle);
                }
                return _relMusclegroupMuscle.ToRelationXml();
            }
            set
            {
                // On deserialization, XmlSerializer builds the RelationXml, fills it and assigns
                // it here. FromRelationXml takes over its Hashtable and its From and To, so the
                // pair comes from the file's attributes, not from this property.
                _relMusclegroupMuscle = RelationCollection.FromRelationXml(value);
            }
        }

        [System.Xml.Serialization.XmlElement("FrakturKrankheit", typeof(RelationXml))]
        public  RelationXml FractureFractureAilment
        {
            get
            {
                if (_relFractureFractureAilment == null)
                {
                    // Both the Fracture and FractureAilment modes in ReOrganizeRelations go to
                    // this one table, which picks its branch from its own pair.
                    _relFractureFractureAilment = RelationCollection.CreateNew(ListEditMode.Fracture, ListEditMode.FractureAilment);
                }
                return _relFractureFractureAilment.ToRelationXml();
            }
            set
            {
                _relFractureFractureAilment = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("MuskelKnochenRelationen", typeof(RelationXml))]
        public  RelationXml MuscelBone
        {
            get
            {
                if (_relMuscleBone == null)
                {
                    _relMuscleBone = RelationCollection.CreateNew(ListEditMode.Muscle, ListEditMode.Bone);
                }
                return _relMuscleBone.ToRelationXml();
            }
            set
            {
                _relMuscleBone = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("MuskelGelenkRelationen", typeof(RelationXml))]
        public  RelationXml MuscelJoint
        {
            get
            {
                if (_relMuscleJoint == null)
                {
                    _relMuscleJoint = RelationCollection.CreateNew(ListEditMode.Muscle, ListEditMode.Joint);
                }
                return _relMuscleJoint.ToRelationXml();
            }
            set
            {
                _relMuscleJoint = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("GelenkMuskelRelationen", typeof(RelationXml))]
        public  RelationXml JointMuscle
        {
            get
            {
                if (_relJointMuscle == null)
                {
                    // Joint to Muscle is a separate table from Muscle to Joint, so GetCollection
                    // returns different objects for the two orders.
                    _relJointMuscle = RelationCollection.CreateNew(ListEditMode.Joint, ListEditMode.Muscle);
                }
                return _relJointMuscle.ToRelationXml();
            }
            set
            {
                _relJointMuscle = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("KnochenGelenkRelation", typeof(RelationXml))]
        public  RelationXml BoneJoint
        {
            get
            {
                if (_relBoneJoint == null)
                {
                    _relBoneJoint = RelationCollection.CreateNew(ListEditMode.Bone, ListEditMode.Joint);
                }
                return _relBoneJoint.ToRelationXml();
            }
            set
            {
                _relBoneJoint = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("KnochenMuskelRelation", typeof(RelationXml))]
        public  RelationXml BoneMuscle
        {
            get
            {
                if (_relBoneMuscle == null)
                {
                    _relBoneMuscle = RelationCollection.CreateNew(ListEditMode.Bone, ListEditMode.Muscle);
                }
                return _relBoneMuscle.ToRelationXml();
            }
            set
            {
                _relBoneMuscle = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("OPTypLokalisation", typeof(RelationXml))]
        public  RelationXml OPTypeLocation
        {
            get
            {
                if (_relOPTypeLocation == null)
                {
                    _relOPTypeLocation = RelationCollection.CreateNew(ListEditMode.OPType, ListEditMode.OPLocation);
                }
                return _relOPTypeLocation.ToRelationXml();
            }
            set
            {
                _relOPTypeLocation = RelationCollection.FromRelationXml(value);
            }
        }


        [System.Xml.Serialization.XmlElement("OPLokalisationKrankheit", typeof(RelationXml))]
        public RelationXml OPLocationAilment
        {
            get
            {
                if (_relOPLocationAilment == null)
                {
                    // OPLocation is the target here and the source in OPTypeLocation's neighbour
                    // pair, so ReOrganizeRelations touches both tables for an OPLocation.
                    _relOPLocationAilment = RelationCollection.CreateNew(ListEditMode.OPLocation, ListEditMode.OPAilment);
                }
                return _relOPLocationAilment.ToRelationXml();
            }
            set
            {
                _relOPLocationAilment = RelationCollection.FromRelationXml(value);
            }
        }

        // module relations
        private ModuleRelationCollection _relMusclegroupModule;
        /// <summary>
        /// Module tables use ModuleRelationXml, whose elements carry the ModulesToLock lists.
        /// Reading the file builds ModuleRelation objects, and their ModulesToLock setter maps old
        /// module ids to current ones while loading.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MuskelgruppeModulRelationen", typeof(ModuleRelationXml))]
        public ModuleRelationXml MusclegroupModule
        {
            get
            {
                if (_relMusclegroupModule == null)
                {
                    _relMusclegroupModule = ModuleRelationCollection.CreateNewModuleRelation(ListEditMode.MuscleGroup, ListEditMode.Module);
                }
                return _relMusclegroupModule.ToModuleRelationXml();
            }
            set
            {
                _relMusclegroupModule = ModuleRelationCollection.FromModuleRelationXml(value);
            }
        }


        private ModuleRelationCollection _relJointModule;

        [System.Xml.Serialization.XmlElement("GelenkModulRelationen", typeof(ModuleRelationXml))]
        public ModuleRelationXml JointModule
        {
            get
            {
                if (_relJointModule == null)
                {
                    _relJointModule = ModuleRelationCollection.CreateNewModuleRelation(ListEditMode.Joint, ListEditMode.Module);
                }
                return _relJointModule.ToModuleRelationXml();
            }
            set
            {
                _relJointModule = ModuleRelationCollection.FromModuleRelationXml(value);
            }
        }

        #endregion props
        /// <summary>
        /// creates a collection of all relations
        /// </summary>
        /// <returns></returns>
        public static RelationSummary CreateNew()
        {
            // Builds all eleven tables empty, with the same pairs the getters use, so the other
            // members can use them without null checks.
            RelationSummary rel = new RelationSummary();
            rel._relMusclegroupMuscle = RelationCollection.CreateNew(ListEditMode.MuscleGroup, ListEditMode.Muscle);
            rel._relMuscleBone = RelationCollection.CreateNew(ListEditMode.Muscle, ListEditMode.Bone);
            rel._relMuscleJoint = RelationCollection.CreateNew(ListEditMode.Muscle, ListEditMode.Joint);
            rel._relJointMuscle = RelationCollection.CreateNew(ListEditMode.Joint, ListEditMode.Muscle);
            rel._relFractureFractureAilment = RelationCollection.CreateNew(ListEditMode.Fracture, ListEditMode.FractureAilment);
            rel._relBoneJoint = RelationCollection.CreateNew(ListEditMode.Bone, ListEditMode.Joint);
            rel._relBoneMuscle = RelationCollection.CreateNew(ListEditMode.Bone, ListEditMode.Muscle);
            rel._relOPTypeLocation = RelationCollection.CreateNew(ListEditMode.OPType, ListEditMode.OPLocation);
            rel._relOPLocationAilment = RelationCollection.CreateNew(ListEditMode.OPLocation, ListEditMode.OPAilment);

            rel._relMusclegroupModule = ModuleRelationCollection.CreateNewModuleRelation(ListEditMode.MuscleGroup, ListEditMode.Module);
            rel._relJointModule = ModuleRelationCollection.CreateNewModuleRelation(ListEditMode.Joint, ListEditMode.Module);
            return rel;
        }
        public RelationCollection GetCollection(ListEditMode from, ListEditMode to)
        {
            // Lookup is by exact ordered pair. For example, (Muscle, MuscleGroup) matches no line
            // and gives null, as do the two module pairs, which only GetModuleCollection returns.
            // A table still null after the bare constructor also comes back as null.
            if (from == ListEditMode.MuscleGroup && to == ListEditMode.Muscle) return this._relMusclegroupMuscle;
            if (from == ListEditMode.Muscle && to == ListEditMode.Bone) return this._relMuscleBone;
            if (from == ListEditMode.Muscle && to == ListEditMode.Joint) return this._relMuscleJoint;
            if (from == ListEditMode.Joint && to == ListEditMode.Muscle) return this._relJointMuscle;
            if (from == ListEditMode.Fracture && to == ListEditMode.FractureAilment) return this._relFractureFractureAilment;
            if (from == ListEditMode.Bone && to == ListEditMode.Joint) return this._relBoneJoint;
            if (from == ListEditMode.Bone && to == ListEditMode.Muscle) return this._relBoneMuscle;
            if (from == ListEditMode.OPType && to == ListEditMode.OPLocation) return this._relOPTypeLocation;
            if (from == ListEditMode.OPLocation && to == ListEditMode.OPAilment) return this._relOPLocationAilment;
            return null;
        }


        public ModuleRelationCollection GetModuleCollection(ListEditMode from, ListEditMode to)
        {
            // Only MuscleGroup to Module and Joint to Module exist here; any other pair yields
            // null.
            if (from == ListEditMode.MuscleGroup && to == ListEditMode.Module) return this._relMusclegroupModule;
            if (from == ListEditMode.Joint && to ==  ListEditMode.Module) return this._relJointModule;
            return null;
        }




        /// <summary>
        /// entfernt die relationen eines eintrags
        /// </summary>
        /// <param name="id"></param>
        /// <param name="mode"></param>
        public int ReOrganizeRelations(int id, ListEditMode mode)
        {
            // For a deleted entry of kind mode, calls ReOrganize on every table whose source or
            // target is that kind and adds up what each reports. Example: deleting a bone touches
            // Muscle–Bone as target, and Bone–Joint and Bone–Muscle as source. Modes with no table
            // fall to default and return 0.
            int count = 0;
            switch (mode)
            {
                case ListEditMode.Muscle:
                    count += this._relMusclegroupMuscle.ReOrganize(id, mode);
                    count += this._relMuscleJoint.ReOrganize(id, mode);
                    count += this._relMuscleBone.ReOrganize(id, mode);
                    count += this._relJointMuscle.ReOrganize(id, mode);
                    count += this._relBoneMuscle.ReOrganize(id, mode);
                    break;
                case ListEditMode.MuscleGroup:
                    count += this._relMusclegroupMuscle.ReOrganize(id, mode);
                    // The module table's Refactor adds 0, so only the removal done in ReOrganize
                    // counts here.
                    count += this._relMusclegroupModule.ReOrganize(id, mode);
                    break;
                case ListEditMode.Joint:
                    count += this._relMuscleJoint.ReOrganize(id, mode);
                    count += this._relJointMuscle.ReOrganize(id, mode);
                    count += this._relBoneJoint.ReOrganize(id, mode);
                    count += this._relJointModule.ReOrganize(id, mode);
                    break;
                case ListEditMode.Bone:
                    count += this._relMuscleBone.ReOrganize(id, mode);
                    count += this._relBoneJoint.ReOrganize(id, mode);
                    count += this._relBoneMuscle.ReOrganize(id, mode);
                    break;
                case ListEditMode.Fracture:
                    // Fracture is this table's source, so the entry's own relation is removed. For
                    // FractureAilment below, the same table takes its target branch instead.
                    count += this._relFractureFractureAilment.ReOrganize(id, mode);
                    break;
                case ListEditMode.FractureAilment:
                    count += this._relFractureFractureAilment.ReOrganize(id, mode);
                    break;
                case ListEditMode.OPLocation:
                    count += this._relOPTypeLocation.ReOrganize(id, mode);
                    count += this._relOPLocationAilment.ReOrganize(id, mode);
                    break;
                case ListEditMode.OPType:
                    count += this._relOPTypeLocation.ReOrganize(id, mode);
                    break;
                case ListEditMode.OPAilment:
                    count += this._relOPLocationAilment.ReOrganize(id, mode);
                    break;
                case ListEditMode.Module:
                    // A deleted module is on the target side of both module tables, so
                    // RemoveRelation(id) is called on every relation in each. No relation is
                    // dropped afterwards, because their Refactor prunes nothing.
                    count += this._relJointModule.ReOrganize(id, mode);
                    count += this._relMusclegroupModule.ReOrganize(id, mode);
                    break;
                default:
                    break;
            }

            return count;
        }

        /// <summary>
        /// Prunes relations with no targets in each table that exists, skips null tables and
        /// discards the counts. The two module tables report 0 and keep everything.
        /// </summary>
        public void Refactor()
        {
            if (this._relMusclegroupMuscle != null)
                this._relMusclegroupMuscle.Refactor();

            if (this._relMuscleBone != null)
                this._relMuscleBone.Refactor();

            if (this._relMuscleJoint != null)
                this._relMuscleJoint.Refactor();

            if (this._relJointMuscle != null)
                this._relJointMuscle.Refactor();

            if (this._relFractureFractureAilment != null)
                this._relFractureFractureAilment.Refactor();

            if (this._relBoneJoint != null)
                this._relBoneJoint.Refactor();

            if (this._relBoneMuscle != null)
                this._relBoneMuscle.Refactor();

            if (this._relOPLocationAilment != null)
                this._relOPLocationAilment.Refactor();

            if (this._relOPTypeLocation != null)
                this._relOPTypeLocation.Refactor();

            if (this._relMusclegroupModule != null)
                this._relMusclegroupModule.Refactor();

            if (this._relJointModule != null)
                this._relJointModule.Refactor();

        }

	}
}
