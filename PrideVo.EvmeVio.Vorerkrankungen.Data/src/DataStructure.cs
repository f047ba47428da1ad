/*
 * Holds the reference data for pre-existing conditions (base lists, relations between list
 * entries, and ailments), serializes it to and from XML, and answers queries that map an ailment
 * plus a selected joint, bone or muscle to contraindications, modules to lock and an image id.
 * Type codes 0, 1 and 2 select joints, bones and muscles; in the module and contraindication
 * calculations an id of 0 means every entry of that type. The calculations walk relation
 * collections from the selected element to related joints and muscle groups, then either collect
 * their module lists or pair those joints with the ailment's contraindication codes. CreateNew and
 * both FromXml overloads build the ailment index, and ToXml and the loaders call Refactor on the
 * relations; an optional Logfile receives trace lines.
 */
using System;
using System.Resources;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Relations;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Collections;
using System.Reflection;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data
{
	/// <summary>
	/// Hier liegen alle Daten zu Vorerkrankungen
	/// </summary>
	[XmlRoot("Vorerkrankungen")] public class DataStructure : IDataStructure
	{

		#region declarations

		private BaseLists _baseLists;
		private RelationSummary _relations;
		private AilmentSummary _ailments;
		private	ILogfile _logFile;
		private int _nVersion;
		/// <summary>
		/// Maps each image id from 0 to 4 to a priority; when several joints give different image
		/// ids, the smaller priority value wins.
		/// </summary>
		private Hashtable _htImageIdPriorities;

		#endregion

		#region constructors

		internal DataStructure()
		{
			_baseLists = null;
			_htImageIdPriorities = CreatePriorities();
		}

		/// <summary>
		/// Image id 4 gets priority 1 and image id 0 gets priority 5, so 4 outranks every other id
		/// and 0 loses to all of them.
		/// </summary>
		private Hashtable CreatePriorities()
		{
			Hashtable ht = new Hashtable();
			ht.Add(0,5);
			ht.Add(1,4);
			ht.Add(2,3);
			ht.Add(3,2);
			ht.Add(4,1);
			return ht;
		}

		/// <summary>
		/// Builds an empty instance: the lists are linked back to this object through the BaseLists
		/// setter before they fill themselves, and the index is created on the empty ailment
		/// summary.
		/// </summary>
		public static DataStructure CreateNew()
		{
			DataStructure ds = new DataStructure();
			ds.BaseLists = new BaseLists(ds);
			ds.BaseLists.CreateNew();
			ds.Relations = RelationSummary.CreateNew();
			ds.Ailments = new AilmentSummary();
			ds.Ailments.CreateIndex();
			return ds;
		} 
		#endregion

		#region IDataStructure Implementation

		#region properties

		[XmlAttribute("version")] public int Version
		{
			get{return _nVersion;}
			set{_nVersion = value;}
		}

		/// <summary>
		/// Alle Basislisten
		/// </summary>
		[XmlElement("Listen")] public BaseLists BaseLists
		{
			get{return _baseLists;}
			// Each non-null assignment links the lists back to this instance, so any lists
			// assigned here carry that back reference.
			set{_baseLists = value;
				if(_baseLists != null)
					_baseLists.SetDataStructure(this);
			}
		}

		[XmlElement("Relationen")] public RelationSummary Relations
		{
			get{return _relations;}
			set{_relations = value;}
		}

		/// <summary>
		/// Never returns null: a missing summary is replaced by an empty one on read, and assigning
		/// null stores an empty one.
		/// </summary>
		[XmlElement("Krankheiten")] public AilmentSummary Ailments
		{
			get
			{
				if(_ailments == null)
					_ailments = new AilmentSummary();
				return _ailments;
			}
			set
			{
				if(value == null)
				{
					_ailments = new AilmentSummary();
					return;
				}
				_ailments = value;
			}
		}

		#endregion

		#region public Methods

		/// <summary>
		/// Erstellt einen XmlString der überigen Daten
		/// </summary>
		public string ToXml()
		{
			// Relations are refactored before writing, the same step the loaders run after
			// reading; Relations must be set, or this line throws.
			_relations.Refactor();
			XmlSerializer s = new XmlSerializer(typeof(DataStructure));
			StringBuilder sb = new StringBuilder();
			using(StringWriter sw = new StringWriter(sb))
			{
				s.Serialize(sw,this);
				sw.Close();
			}

			return sb.ToString();
		}

		/// <summary>
		/// Erstellt eine Referenz einer einen strukturierten XmlString
		/// </summary>
		public static IDataStructure FromXml(Stream xml)
		{
			XmlSerializer s = new XmlSerializer(typeof(DataStructure));
			DataStructure ds = s.Deserialize(xml) as DataStructure;
			// After deserializing, the relations are refactored and the ailment index is built,
			// exactly as in the string overload, so both loaders leave the instance in the same
			// state.
			ds.Relations.Refactor();
			ds.Ailments.CreateIndex();
			return ds;

		}

		/// <summary>
		/// Erstellt eine Referenz einer einen strukturierten XmlString
		/// </summary>
		public static IDataStructure FromXml(string xml)
		{
			XmlSerializer s = new XmlSerializer(typeof(DataStructure));
			StringReader sr = new StringReader(xml);
			DataStructure ds = s.Deserialize(sr) as DataStructure;
			sr.Close();
			ds.Relations.Refactor();
			ds.Ailments.CreateIndex();
			return ds;

		}

		public NamedListObject[] GetMuscles()
		{
			return _baseLists.Muscles;
		}

		public NamedListObject[] GetJoints()
		{
			return _baseLists.Joints;
		}

		public NamedListObject[] GetBones()
		{
			return _baseLists.Bones;
		}

		public NamedListObject[] GetFractures()
		{
			return _baseLists.Fractures;
		}

		public NamedListObject[] GetOPTypes()
		{
			return _baseLists.OPTypes;
		}

		public NamedListObject[] GetOPLocations()
		{
			return _baseLists.OPLocations;
		}

		public NamedListObject[] GetOPLocations(int i)
		{
			// The relation collection is indexed with the OP type id, and each related location id
			// is resolved to its list object in relation order.
			BaseRelation br = _relations.GetCollection(ListEditMode.OPType,ListEditMode.OPLocation)[i];
			ArrayList al = new ArrayList();
			foreach(int n in br.RelationsTo)
			{
				NamedListObject nlo = _baseLists.LookUp(n,ListEditMode.OPLocation);
				al.Add(nlo);
			}

			return al.ToArray(typeof(NamedListObject)) as NamedListObject[];
		}


		/// <summary>
		/// Sucht den zu dem eingegebnen Namen und dem Krankheitstyp zugehörigen korrekten Namen
		/// </summary>
		public string GetCorrectName(string enteredName,Ailment a)
		{
			return Ailments.GetCorrectName(enteredName,a);
		}

		/// <summary>
		/// Sucht den zugehörigen Krankheitsdatensatz
		/// </summary>
		public Ailment GetAilmentByName(string name)
		{
			return Ailments.GetAilmentByName(name);
		}

		/// <summary>
		/// Gibt eine vorsortierte Liste aller Ailment-Namen die mit name beginnen zurück
		/// </summary>
		public string[] GetPossibleAilmentsByICDC10(string start)
		{
			return Ailments.GetPossibleAilmentsByICDC10(start);
		}

		/// <summary>
		/// Sucht den zugehörigen Krankheitsdatensatz
		/// </summary>
		public Ailment GetAilmentByICDC10(string icd10)
		{
			return Ailments.GetAilmentByICDC10(icd10);
		}

		/// <summary>
		/// Gibt eine vorsortierte Liste aller Ailment-Namen die mit name beginnen zurück
		/// </summary>
		public string[] GetPossibleAilments(string start)
		{
			return Ailments.GetPossibleAilments(start);
		}

		public NamedListObject LookupListObject(int id, ListEditMode type)
		{
			// Ids below 1 are never looked up, so 0 and negative ids yield null.
			if(id < 1) return null;
			return _baseLists.LookUp(id,type);
		}

		public Contraindication[] GetJointContraindications(int type,Ailment a,int id,int orientation)
		{ return CalculateContraindications(type,a,id,orientation);  }

		public string[] GetModulesToLock(int type,Ailment a, int id)
		{ return CalculateModulesToLock(type,a,id); }

		public int GetImageId(int type, Ailment a, int id)
		{
			return CalculateImageId(type,a,id);
		}

		public Contraindication[] GetCourseContraindications(int type, Ailment a, int id, int orientation)
		{ return CalculateCourseContraindications(type,a,id,orientation);  }

		public Ailment GetAilmentByFractureId(int id)
		{
			// Only the first ailment related to the fracture is used; a missing collection, a
			// missing entry or an empty relation list yields null.
			RelationCollection rc = _relations.GetCollection(ListEditMode.Fracture, ListEditMode.FractureAilment);
			if(rc == null) return null;
			BaseRelation br = rc[id];
			if(br == null) return null;
			if (br.RelationsTo.Length == 0) return null;
			int ailmentId = br.RelationsTo[0];
			return Ailments.LookUp(ailmentId,AilmentType.Fracture);
		}

		public string GetOpAilmentNameByLocation(int location)
		{
			// Resolves an OP location to the name of its first related OP ailment; a missing
			// collection, entry, relation list or ailment yields null.
			RelationCollection rc = _relations.GetCollection(ListEditMode.OPLocation,ListEditMode.OPAilment);
			if( rc == null) return null;
			BaseRelation br = rc[location];
			if(br == null)return null;
			if(br.RelationsTo == null) return null;
			if(br.RelationsTo == null) return null;
			if (br.RelationsTo.Length == 0)return null;
			int ailmentId = br.RelationsTo[0];
			Ailment a = _ailments.LookUp(ailmentId,AilmentType.Op);
			if(a == null) return null;
			return a.Name;
		}
		#endregion

		#endregion

		#region private

		private int CalculateImageId(int type,Ailment a,int id)
		{
			// Other types return the ailment's own ImageId; for joints, bones and muscles an id of
			// 0 returns 0 before any lookup.
			if(type != 0&&type != 1 && type != 2) return a.ImageId;
			if(id == 0) return 0;
			int bodyRegionId = 0;
			// -1 marks that no joint has been scored yet; if a bone or muscle has a relation entry
			// but no related joints, -1 is returned unchanged.
			int iNewId = -1;
			BaseRelation br = null;
			switch(type)
			{
				case 0:
					bodyRegionId = GetJointImageId(id);		
					break;
				case 1:
					br = Relations.GetCollection(ListEditMode.Bone,ListEditMode.Joint)[id];
					if(br != null)
					{
						// Each related joint is mapped to an image id, and the winner by priority
						// is kept: joints 13 and 4 give image ids 3 and 1 with priorities 2 and 4,
						// so 3 is returned.
						foreach(int i in br.RelationsTo)
						{
							iNewId = CheckImageIdPriority(GetJointImageId(i),iNewId);
						}
						bodyRegionId = iNewId;
					}
					break;
				case 2:
					br = Relations.GetCollection(ListEditMode.Muscle,ListEditMode.Joint)[id];
					if(br != null)
					{
						foreach(int i in br.RelationsTo)
						{
							iNewId = CheckImageIdPriority(GetJointImageId(i),iNewId);
						}
						bodyRegionId = iNewId;
					}
					break;
					
			}
			return bodyRegionId;
		}

		/// <summary>
		/// Joints 7, 8, 9 and 500 map to image id 4, joint 13 to 3, joint 14 to 2, joint 4 to 1,
		/// and every other joint to 0, so the result is always a key of the priority table.
		/// </summary>
		private int GetJointImageId(int id)
		{
			int bodyRegionId = 0;
			if(id == 7 || id == 8 || id == 9 || id == 500)
				bodyRegionId = 4;
			else if(id == 13)
				bodyRegionId = 3;
			else if(id == 14)
				bodyRegionId = 2;
			else if(id == 4)
				bodyRegionId = 1;
			return bodyRegionId;
		}

		private int CheckImageIdPriority(int i1,int i2)
		{
			// With no previous result the new candidate is taken outright; otherwise the one with
			// the smaller priority value stays.
			if(i2 == -1) return i1;
			int ip1 = (int)_htImageIdPriorities[i1];
			int ip2 = (int)_htImageIdPriorities[i2];
			if(ip1 < ip2) return i1;
			return i2;
		}

		private string[] CalculateModulesToLock(int type,Ailment a, int id)
		{
			ArrayList al = new ArrayList();
			// The ailment's own lock list always comes first; per-element modules are added only
			// for orthopedic ailments.
			if(a.LockModules != null && a.LockModules.Length != 0)
				al.AddRange(a.LockModules);
			#region only for OrthopedicAilment type

			if(a is OrthopedicAilment)
			{

				#region for all Ids and Special Ids(joint behind,bone,muscle)
				// Id 0 collects modules for every bone, muscle or joint of the chosen type and
				// merges them without duplicates, in first-seen order.
				if(id == 0)
				{
					NamedListObject[] nlos = null;
					switch (type)
					{
						case 1: nlos = GetBones();break;
						case 2: nlos = GetMuscles();break;
						case 0: nlos = GetJoints();break;
					}
					foreach(NamedListObject nlo in nlos)
					{
						string[] strs = CalculateModulesToLockForId(type,a,nlo.Id);
						if(strs != null && strs.Length != 0)
							foreach(string str in strs)
							{
								if(!al.Contains(str))
									al.Add(str);
							}
					}
				}
					#endregion
					#region for one Id (jointMinCl,jointPlCl,jointMinFree,jointPlFree)
				else
				{
					string[] strs = CalculateModulesToLockForId(type,a,id);
					foreach(string str in strs)
					{
						if(!al.Contains(str))
							al.Add(str);
					}
				}
				#endregion

			}
			#endregion

			// Builds the trace line, with each module followed by a comma and a space, including
			// the last one.
			string f = "";
			foreach(string loggedString in al)
				f += loggedString + ", ";
			WriteLog("Folgende Module werden gesperrt: " + f);

			return al.ToArray(typeof(string)) as string[];
		}

		/// <summary>
		/// Collects lock modules for one element. A bone contributes the muscle groups of its
		/// muscles and then its joints, a muscle contributes its own groups and then its joints,
		/// and a joint contributes the groups of its muscles and then itself.
		/// </summary>
		private string[] CalculateModulesToLockForId(int type,Ailment a, int id)
		{
			ArrayList al = new ArrayList();
			BaseRelation br = null;
			#region switch for type
			switch(type)
			{
					#region bone
				case 1:
					br = Relations.GetCollection(ListEditMode.Bone,ListEditMode.Muscle)[id];
					if(br != null)
					{
						foreach(int i in br.RelationsTo)
						{
							foreach(int j in GetMuscleGroupIds(i))
							{
								// Only non-negative group ids are passed on to the module lookup.
								if(j > -1)InsertMusclegroupModule(ref al,j);
							}
						}
					}
					br = Relations.GetCollection(ListEditMode.Bone,ListEditMode.Joint)[id];
					if(br != null)
					{
						foreach(int i in br.RelationsTo)
						{
							InsertJointModule(ref al,i);
						}
					}
					break;
					#endregion
					#region muscle

				case 2:
					foreach(int j in GetMuscleGroupIds(id))
					{
						if(j > -1) InsertMusclegroupModule(ref al,j);
					}
					br = Relations.GetCollection(ListEditMode.Muscle,ListEditMode.Joint)[id];
					if(br != null)
					{
						foreach(int i in br.RelationsTo)
						{
							InsertJointModule(ref al,i);
						}
					}
					break;
					#endregion
					#region joint
				case 0:
					br = Relations.GetCollection(ListEditMode.Joint,ListEditMode.Muscle)[id];
					if(br != null)
					{
						foreach(int i in br.RelationsTo)
						{
							foreach(int j in GetMuscleGroupIds(i))
							{
								if(j > -1) InsertMusclegroupModule(ref al,j);
							}
						}
					}
					// The selected joint's own modules come after those of its muscle groups.
					InsertJointModule(ref al,id);
					break;
					#endregion
			}
			#endregion

			return al.ToArray(typeof(string)) as string[];
		}

		/// <summary>
		/// Appends each module of one muscle group that is not already in al; a group with no
		/// module relation, or with an empty list, adds nothing.
		/// </summary>
		private void InsertMusclegroupModule(ref ArrayList al,int groupId)
		{
			ModuleRelation mr = Relations.GetModuleCollection(ListEditMode.MuscleGroup,ListEditMode.Module)[groupId];
			if(mr == null) return;
			if(mr.ModulesToLock == null) return;
			if(mr.ModulesToLock.Length == 0) return;
			foreach(string str in mr.ModulesToLock)
			{
				if(!al.Contains(str))
					al.Add(str);
			}
			return;
		}

		private void InsertJointModule(ref ArrayList al,int jointId)
		{
			// Same as InsertMusclegroupModule, but reads the joint-to-module relation.
			ModuleRelation mr = Relations.GetModuleCollection(ListEditMode.Joint,ListEditMode.Module)[jointId];
			if(mr == null) return;
			if(mr.ModulesToLock == null) return;
			if(mr.ModulesToLock.Length == 0) return;
			foreach(string str in mr.ModulesToLock)
			{
				if(!al.Contains(str))
					al.Add(str);
			}
			return;
		}

		/// <summary>
		/// Ermittelt zu einer MuscleId die Ids der zugehörigen Muskelgruppen aus der Liste MuscleGroups
		/// </summary>
		private int[] GetMuscleGroupIds(int MuscleId)
		{
			ArrayList al = new ArrayList();
			string log = " Ermittelte Muskelgruppe :";
			// Reverse lookup: a muscle is searched only if it exists in the base list, and then
			// every muscle-group relation is scanned for its id, so the cost grows with the total
			// number of group entries.
			NamedListObject nlo = BaseLists.LookUp(MuscleId,ListEditMode.Muscle);
			if(nlo != null)
			{
				string gerName = nlo.GerName;
				log += " " + gerName+ " ==> ";
				RelationCollection rc = Relations.GetCollection(ListEditMode.MuscleGroup,ListEditMode.Muscle);
				foreach(BaseRelation br in rc)
				{
					foreach(int i in br.RelationsTo)
					{
						// The Contains check records each group id once, even if the muscle
						// appears in that group more than once.
						if(i == MuscleId && !al.Contains(br.Id))al.Add(br.Id);
					}
				}
			}
			if(al.Count == 0)
			{
				log += " none";
			}
			else
			{
				string s = "";
				foreach(int i in al)
				{
					NamedListObject n = BaseLists.LookUp(i,ListEditMode.MuscleGroup);
					string g = "none";
					if(n != null)
					{
						g = n.GerName;
					}
					s += g + ", ";
				}
				log += s;
			}

			// A trace line is written even when no group is found, ending in none.
			WriteLog(log);
			return al.ToArray(typeof(int)) as int[];

		}

		/// <summary>
		/// Berechent die Kontraindikationen für Kursvarianten
		/// </summary>
		private Contraindication[] CalculateCourseContraindications(int type,Ailment a, int id,int orientation)
		{
			ArrayList al = new ArrayList();
			// Type, id and orientation are not used: each course code becomes an entry with joint
			// and orientation both -1, so codes {3, 6} give (-1,3,-1) and (-1,6,-1).
			if(!(a is OrthopedicAilment)) return new Contraindication[0];
			OrthopedicAilment oa = a as OrthopedicAilment;
			if(oa.CourseContraIndications == null)return new Contraindication[0];
			if(oa.CourseContraIndications.Length == 0) return new Contraindication[0];
			foreach(int i in oa.CourseContraIndications)
			{
				al.Add(new Contraindication(-1,i,-1));
			}
			return al.ToArray(typeof(Contraindication)) as Contraindication[];

		}
		/// <summary>
		/// Berechnet die Gelenk-Kontraindikationen
		/// </summary>
		private Contraindication[] CalculateContraindications(int type,Ailment a, int id,int orientation)
		{
			ArrayList al = new ArrayList();
			#region abdomenLeg
			// Abdominal compression adds a fixed entry for joint 200 with type 1 and orientation 0
			// before any other entries, and it does so for non-orthopedic ailments too.
			if(a.AbdomenCompression)
				al.Add(new Contraindication(200,1,0));
			#endregion

			// Non-orthopedic ailments, and orthopedic ones without codes, return only that fixed
			// entry or an empty array.
			if(!(a is OrthopedicAilment)) return al.ToArray(typeof(Contraindication)) as Contraindication[];
			OrthopedicAilment oa = a as OrthopedicAilment;
			if(oa.ContraIndications == null) return al.ToArray(typeof(Contraindication)) as Contraindication[];
			if(oa.ContraIndications.Length == 0) return al.ToArray(typeof(Contraindication)) as Contraindication[];

				
			#region all
			if(id == 0)
			{
				NamedListObject[] nlos = null;
				switch (type)
				{
					case 1: nlos = GetBones();break;
					case 2: nlos = GetMuscles();break;
					case 0: nlos = GetJoints();break;
				}
				foreach(NamedListObject nlo in nlos)
				{
					Contraindication[] ics = CalculateContraindicationsForId(type,a,nlo.Id,orientation);
					#region i
					if(ics != null)
					{
						foreach(Contraindication ic in ics)
						{
							// Contraindication does not override Equals, so Contains compares
							// references and newly built entries with equal fields are all kept.
							if(!al.Contains(ic))
								al.Add(ic);
						}
					}
					#endregion
				}
			}
			#endregion
				#region one id
			else
			{
				Contraindication[] ics = CalculateContraindicationsForId(type,a,id,orientation);
				#region i
				if(ics != null)
				{
					foreach(Contraindication ic in ics)
					{
						if(!al.Contains(ic))
							al.Add(ic);
					}
				}
				#endregion
			}
			#endregion

			return al.ToArray(typeof(Contraindication)) as Contraindication[];
		}


		/// <summary>
		/// Pairs every joint related to the element with every contraindication code of the
		/// ailment, joint by joint; a bone or muscle without a joint relation yields an empty
		/// array. The ailment is cast to OrthopedicAilment without a check, so callers must pass
		/// one.
		/// </summary>
		private Contraindication[] CalculateContraindicationsForId(int type,Ailment a, int id,int orientation)
		{
			ArrayList al = new ArrayList();
			BaseRelation br = null;
			#region for all Ids and Special Ids(joint behind,bone,muscle)

			switch(type)
			{
					#region bone
				case 1:
				br = Relations.GetCollection(ListEditMode.Bone,ListEditMode.Joint)[id];
				if(br != null)
				{
					foreach(int i in br.RelationsTo)
					{
						foreach(int j in ((OrthopedicAilment)a).ContraIndications)
						{
							al.Add(new Contraindication(i,j,orientation));
						}
					}
				}
				break;
					#endregion
					#region joint
				case 0:
				foreach(int i in ((OrthopedicAilment)a).ContraIndications)
				{
					#region joint behind
					// Id 500 expands to joints 9, 8 and 7 for each code, so codes {2, 5} give
					// (9,2), (8,2), (7,2), (9,5), (8,5) and (7,5).
					if(id == 500)
					{
						al.Add(new Contraindication(9,i,orientation));
						al.Add(new Contraindication(8,i,orientation));
						al.Add(new Contraindication(7,i,orientation));
					}
					#endregion
					else
						al.Add(new Contraindication(id,i,orientation));
				}
				break;
					#endregion
					#region type muscle
				case 2:
				br = Relations.GetCollection(ListEditMode.Muscle,ListEditMode.Joint)[id];
				if(br != null)
				{
					foreach(int i in br.RelationsTo)
					{
						foreach(int j in ((OrthopedicAilment)a).ContraIndications)
						{
							al.Add(new Contraindication(i,j,orientation));
						}
					}
				}
				break;
					#endregion
			}
			#endregion
			return al.ToArray(typeof(Contraindication)) as Contraindication[];

		}

		private void WriteLog(string log)
		{
			// Logging is optional: without a Logfile the message is dropped.
			if(_logFile != null)
			{
				_logFile.WriteLogString(" *** VorerkrankungenData *** " + log);
			}
		}
			

		#endregion

		#region internalMethods
		/// <summary>
		/// Not part of the XML; set it after loading to receive trace lines from the calculations.
		/// </summary>
		[XmlIgnore] public ILogfile Logfile
		{
			get{return _logFile; }
			set{_logFile = value; }
		}

		#endregion
	}
}
