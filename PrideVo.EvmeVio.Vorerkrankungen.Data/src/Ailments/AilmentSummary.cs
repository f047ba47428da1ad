/*
 * Keeps ailments in six Hashtables keyed by Id, one per AilmentType, exposes each as an XML array
 * property, and keeps a search index over them. AddAilment, UpdateAilment and DeleteAilment change
 * one table and then call CreateIndex. CreateIndex rebuilds from scratch three things: a lowercase
 * lookup from name, ICD-10 code and synonym to category and Id, a sorted name list, and an ICD-10
 * list for prefix completion. GetAilmentByName and GetAilmentByICDC10 resolve a key through that
 * index back into the category table. The array setters replace a table without reindexing, so
 * after deserialization CreateIndex must run before any lookup or completion.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments {
	public class AilmentSummary {
		
		
		/// <summary>
		/// Every table and list starts empty, so getters return empty arrays and CreateIndex can
		/// run before any data is set.
		/// </summary>
		public AilmentSummary() {
			_htOrthopedic = new Hashtable();
			_htCardiac = new Hashtable();
			_htOhter = new Hashtable();
			_htFracture = new Hashtable();
			_htOP = new Hashtable();
			_htDiabetes = new Hashtable();
			_htIndex = new Hashtable();
			_alNameList = new ArrayList();
			_alICD10List = new ArrayList();
		}
		
		/// <summary>
		/// The getter copies the table values into a new array in hash order, not Id order. The
		/// setter discards the old table and treats null as empty; Hashtable.Add throws if two
		/// items share an Id. Fracture, Diabetes, Other, Cardiac and OP below work the same way.
		/// </summary>
		[XmlArray("OrthopedischeKrankheiten"), XmlArrayItem("Krankheit")]
		public OrthopedicAilment[] Orthipedic {
			get {
				return new ArrayList( _htOrthopedic.Values ).ToArray(typeof( OrthopedicAilment )) as OrthopedicAilment[];
			}
			set {
				this._htOrthopedic = new Hashtable();
				if(value != null) {
					foreach( OrthopedicAilment o in value ) {
						_htOrthopedic.Add( o.Id, o );
					}
				}
			}
		}
		[XmlArray("Frakturen"), XmlArrayItem("Fraktur")]
		public Ailment[] Fracture {
			get {
				return new ArrayList( _htFracture.Values ).ToArray(typeof( Ailment )) as Ailment[];
			}
			set {
				this._htFracture = new Hashtable();
				if(value != null) {
					foreach( Ailment o in value ) {
						_htFracture.Add( o.Id, o );
					}
				}
			}
		}
		[XmlArray("Diabetes"), XmlArrayItem("Typ")]
		public Ailment[] Diabetes {
			get {
				return new ArrayList( _htDiabetes.Values ).ToArray(typeof( Ailment )) as Ailment[];
			}
			set {
				this._htDiabetes = new Hashtable();
				if(value != null) {
					foreach( Ailment o in value ) {
						_htDiabetes.Add( o.Id, o );
					}
				}
			}
		}
		
		
		[XmlArray("Sonstige"), XmlArrayItem("Krankheit")]
		public Ailment[] Other {
			get {
				return new ArrayList( _htOhter.Values ).ToArray(typeof( Ailment )) as Ailment[];
			}
			set {
				this._htOhter = new Hashtable();
				if(value != null) {
					foreach( Ailment o in value ) {
						_htOhter.Add( o.Id, o );
					}
				}
			}
		}
		
		[XmlArray("Herz"), XmlArrayItem("Krankheit")]
		public CardiacAilment[] Cardiac {
			get {
				return new ArrayList( _htCardiac.Values ).ToArray(typeof( CardiacAilment )) as CardiacAilment[];
			}
			set {
				this._htCardiac = new Hashtable();
				if(value != null) {
					foreach( CardiacAilment o in value ) {
						_htCardiac.Add( o.Id, o );
					}
				}
			}
		}
		[XmlArray("OP"), XmlArrayItem("Krankheit")]
		public OPAilment[] OP {
			get {
				return new ArrayList( _htOP.Values ).ToArray(typeof( OPAilment )) as OPAilment[];
			}
			set {
				this._htOP = new Hashtable();
				if(value != null) {
					foreach( OPAilment o in value ) {
						_htOP.Add( o.Id, o );
					}
				}
			}
		}
		
		
		
		/// <summary>
		/// Adds a only if its Id is not yet in the chosen table, so an existing entry is kept;
		/// UpdateAilment replaces it instead. Orthopedic and Cardiac cast a to their subclass,
		/// which throws InvalidCastException for a plain Ailment. A type outside the six cases
		/// changes nothing but still rebuilds the index.
		/// </summary>
		public void AddAilment( Ailment a, AilmentType t ) {
			switch( t ) {
				case AilmentType.Orthopedic:
					if( !_htOrthopedic.Contains( a.Id ) ) {
						_htOrthopedic.Add( a.Id, (OrthopedicAilment)a );
					}
					break;
				case AilmentType.Fracture:
					if( !_htFracture.Contains( a.Id ) ) {
						_htFracture.Add( a.Id, a );
					}
					break;
				case AilmentType.Other:
					if( !_htOhter.Contains( a.Id ) ) {
						_htOhter.Add( a.Id, a );
					}
					break;
				case AilmentType.Cardiac:
					if( !_htCardiac.Contains( a.Id ) ) {
						_htCardiac.Add( a.Id, (CardiacAilment)a );
					}
					break;
				case AilmentType.Diabetes:
					if( !_htDiabetes.Contains( a.Id ) ) {
						_htDiabetes.Add( a.Id, a );
					}
					break;
				case AilmentType.Op:
					if( !_htOP.Contains( a.Id ) ) {
						_htOP.Add( a.Id, a );
					}
					break;
			}
			CreateIndex();			
		}
		
		/// <summary>
		/// Indexer assignment inserts or overwrites, so a missing Id is added too; the rebuild
		/// afterwards makes changed names, codes and synonyms searchable.
		/// </summary>
		public void UpdateAilment( Ailment a, AilmentType t ) {
			switch( t ) {
				case AilmentType.Orthopedic:
					_htOrthopedic[a.Id] = a;
					break;
				case AilmentType.Fracture:
					_htFracture[a.Id] = a;
					break;
				case AilmentType.Other:
					_htOhter[a.Id] = a;
					break;
				case AilmentType.Cardiac:
					_htCardiac[a.Id] = a;
					break;
				case AilmentType.Diabetes:
					_htDiabetes[a.Id] = a;
					break;
				case AilmentType.Op:
					_htOP[a.Id] = a;
					break;
			}
			CreateIndex();			
		}
		
		/// <summary>
		/// Removing an absent Id does nothing; the rebuild drops the removed ailment's names and
		/// codes from lookup and completion.
		/// </summary>
		public void DeleteAilment( int id, AilmentType t ) {
			switch( t ) {
				case AilmentType.Orthopedic:
					_htOrthopedic.Remove( id );
					break;
				case AilmentType.Fracture:
					_htFracture.Remove( id );
					break;
				case AilmentType.Other:
					_htOhter.Remove( id );
					break;
				case AilmentType.Cardiac:
					_htCardiac.Remove( id );
					break;
				case AilmentType.Diabetes:
					_htDiabetes.Remove( id );
					break;
				case AilmentType.Op:
					_htOP.Remove( id );
					break;
			}
			CreateIndex();			
		}
		
		/// <summary>
		/// Returns null when the Id is not in the chosen table, since the Hashtable indexer yields
		/// null for a missing key, or when the type matches no case.
		/// </summary>
		public Ailment LookUp( int id, AilmentType t ) {
			Ailment a = null;
			switch( t ) {
				case AilmentType.Orthopedic:
					a = _htOrthopedic[id] as Ailment;
					break;
				case AilmentType.Fracture:
					a = _htFracture[id] as Ailment;
					break;
				case AilmentType.Other:
					a = _htOhter[id] as Ailment;
					break;
				case AilmentType.Cardiac:
					a = _htCardiac[id] as Ailment;
					break;
				case AilmentType.Diabetes:
					a = _htDiabetes[id] as Ailment;
					break;
				case AilmentType.Op:
					a = _htOP[id] as Ailment;
					break;
			}
			return a;
		}
		
		/// <summary>
		/// Returns the chosen table's Ids sorted ascending, e.g. keys 7, 2, 5 give [2, 5, 7].
		/// </summary>
		public int[] GetIds( AilmentType t ) {
			ArrayList l = null;
			switch( t ) {
				case AilmentType.Orthopedic:
					l = new ArrayList( _htOrthopedic.Keys );
					break;
				case AilmentType.Fracture:
					l = new ArrayList( _htFracture.Keys );
					break;
				case AilmentType.Other:
					l = new ArrayList( _htOhter.Keys );
					break;
				case AilmentType.Cardiac:
					l = new ArrayList( _htCardiac.Keys );
					break;
				case AilmentType.Diabetes:
					l = new ArrayList( _htDiabetes.Keys );
					break;
				case AilmentType.Op:
					l = new ArrayList( _htOP.Keys );
					break;
			}
			l.Sort();
			return (int[])l.ToArray( typeof( int ) );
		}
		
		/// <summary>
		/// Each call builds a new array through the matching property getter, so replacing its
		/// elements does not change the tables; an unknown type gives null.
		/// </summary>
		public Ailment[] GetAilments( AilmentType t ) {
			Ailment[] l = null;
			switch( t ) {
				case AilmentType.Orthopedic:
					l = Orthipedic;
					break;
				case AilmentType.Fracture:
					l = Fracture;
					break;
				case AilmentType.Other:
					l = Other;
					break;
				case AilmentType.Cardiac:
					l = Cardiac;
					break;
				case AilmentType.Diabetes:
					l = Diabetes;
					break;
				case AilmentType.Op:
					l = OP;
					break;
			}
			return l;
		}		
		
		
		/// <summary>
		/// Tables are walked Cardiac, Diabetes, Fracture, Other, Op, Orthopedic, and
		/// AddAilmentToIndex keeps the first entry per key. So if a cardiac and an orthopedic
		/// ailment share a name, lookups by that name return the cardiac one. Within one table the
		/// order follows the hash, not the Id.
		/// </summary>
		public void CreateIndex() {
			_htIndex.Clear();
			_alNameList.Clear();
			_alICD10List.Clear();
			if(_htCardiac != null) {
				foreach( int k in _htCardiac.Keys ) {
					AddAilmentToIndex( (Ailment)_htCardiac[k], AilmentType.Cardiac );
				}
			}
			
			if(_htDiabetes != null) {
				foreach( int k in _htDiabetes.Keys ) {
					AddAilmentToIndex( (Ailment)_htDiabetes[k], AilmentType.Diabetes );
				}
			}
			
			if(_htFracture != null) {
				foreach( int k in _htFracture.Keys ) {
					AddAilmentToIndex( (Ailment)_htFracture[k], AilmentType.Fracture );
				}
			}
			
			if(_htOhter != null) {
				foreach( int k in _htOhter.Keys ) {
					AddAilmentToIndex( (Ailment)_htOhter[k], AilmentType.Other );
				}
			}
			
			if(_htOP != null) {
				foreach( int k in _htOP.Keys ) {
					AddAilmentToIndex( (Ailment)_htOP[k], AilmentType.Op );
				}
			}
			
			if(_htOrthopedic != null) {
				foreach( int k in _htOrthopedic.Keys ) {
					AddAilmentToIndex( (Ailment)_htOrthopedic[k], AilmentType.Orthopedic );
				}
			}
			// Only the name list is sorted; the ICD-10 list stays in the order codes were met.
			_alNameList.Sort();			
		}
		
		/// <summary>
		/// Index keys are lowercased and trimmed, while the name list keeps the original case,
		/// trimmed, and the ICD-10 list keeps the code as given. Name list duplicates are checked
		/// case-sensitively, so "Knie" and "knie" would both appear. Null or empty ICD-10 codes are
		/// skipped.
		/// </summary>
		private void AddAilmentToIndex( Ailment a, AilmentType t ) {
			IndexData id = new IndexData( t, a.Id );
			if(!_htIndex.Contains( a.Name.ToLower().Trim() )) {
				_htIndex.Add( a.Name.ToLower().Trim(), id );
			}
			if(a.ICD10 != null && a.ICD10 != string.Empty && !_htIndex.Contains( a.ICD10.ToLower().Trim() )) {
				_htIndex.Add( a.ICD10.ToLower().Trim(), id );
			}
			if(!_alNameList.Contains(a.Name.Trim())) {
				_alNameList.Add(a.Name.Trim());
			}
			if(a.ICD10 != null && a.ICD10 != string.Empty && !_alICD10List.Contains(a.ICD10)) {
				_alICD10List.Add(a.ICD10);
			}
			// A failure on one synonym, such as a null entry throwing on ToLower, is swallowed so
			// the remaining synonyms are still indexed.
			foreach( string s in a.Synonyms ) {
				try {
					IndexData syn = new IndexData( t, a.Id );
					if(!_htIndex.Contains( s.ToLower().Trim() )) {
						_htIndex.Add( s.ToLower().Trim(), syn );
					}
					if(!_alNameList.Contains(s.Trim())) {
						_alNameList.Add(s.Trim());
					}
				} catch(Exception) {
				}
			}
		}
		
		/// <summary>
		/// The index is shared with names and synonyms, so a name also resolves here. The key is
		/// lowercased but not trimmed, so callers must pass it without surrounding spaces; an
		/// unknown key returns null.
		/// </summary>
		public Ailment GetAilmentByICDC10( string icd10 ) {
			IndexData id = _htIndex[icd10.ToLower()] as IndexData;
			if(id == null) {
				return null;
			}
			Ailment a = null;
			switch( id.Type ) {
				case AilmentType.Orthopedic:
					a = _htOrthopedic[id.Id] as Ailment;
					break;
				case AilmentType.Fracture:
					a = _htFracture[id.Id] as Ailment;
					break;
				case AilmentType.Other:
					a = _htOhter[id.Id] as Ailment;
					break;
				case AilmentType.Cardiac:
					a = _htCardiac[id.Id] as Ailment;
					break;
				case AilmentType.Diabetes:
					a = _htDiabetes[id.Id] as Ailment;
					break;
				case AilmentType.Op:
					a = _htOP[id.Id] as Ailment;
					break;
			}
			return a;
		}
		
		/// <summary>
		/// Resolves through the same shared index as GetAilmentByICDC10, so an ICD-10 code or a
		/// synonym also finds the ailment.
		/// </summary>
		public Ailment GetAilmentByName( string name ) {
			IndexData id = _htIndex[name.ToLower()] as IndexData;
			if(id == null) {
				return null;
			}
			Ailment a = null;
			switch( id.Type ) {
				case AilmentType.Orthopedic:
					a = _htOrthopedic[id.Id] as Ailment;
					break;
				case AilmentType.Fracture:
					a = _htFracture[id.Id] as Ailment;
					break;
				case AilmentType.Other:
					a = _htOhter[id.Id] as Ailment;
					break;
				case AilmentType.Cardiac:
					a = _htCardiac[id.Id] as Ailment;
					break;
				case AilmentType.Diabetes:
					a = _htDiabetes[id.Id] as Ailment;
					break;
				case AilmentType.Op:
					a = _htOP[id.Id] as Ailment;
					break;
			}
			return a;
		}
		
		/// <summary>
		/// Returns a.Name when the entry equals it ignoring case. Otherwise it returns the first
		/// synonym equal to the trimmed, lowercased entry, itself trimmed, e.g. " knie " against
		/// synonym "Knie " gives "Knie". The result is null when nothing matches or either argument
		/// is null.
		/// </summary>
		public string GetCorrectName( string enteredName, Ailment a ) {
			if(a == null) {
				return null;
			}
			if(enteredName == null) {
				return null;
			}
			string corrName = null;
			if(enteredName.ToLower() == a.Name.ToLower()) {
				return a.Name;
			}
			foreach( string s in a.Synonyms ) {
				if(enteredName.ToLower().Trim() == s.ToLower().Trim()) {
					corrName = s.Trim();
					break;
				}
			}
			return corrName;
		}
		
		/// <summary>
		/// An empty string returns every name. Otherwise a case-insensitive prefix filter keeps the
		/// sorted order of the name list, so "ar" and "AR" select the same entries.
		/// </summary>
		public string[] GetPossibleAilments( string start ) {
			ArrayList l = null;
			if(start == "") {
				return _alNameList.ToArray( typeof( string ) ) as string[];
			}
			start = start.ToLower();
			l = new ArrayList();
			foreach( string s in _alNameList ) {
				if(s.ToLower().StartsWith(start)) {
					l.Add(s);
				}
			}
			return l.ToArray( typeof( string ) ) as string[];
		}
		
		/// <summary>
		/// Works like GetPossibleAilments over the ICD-10 list, so results keep insertion order
		/// rather than sorted order.
		/// </summary>
		public string[] GetPossibleAilmentsByICDC10( string start ) {
			ArrayList l = null;
			if(start == "") {
				return _alICD10List.ToArray( typeof( string ) ) as string[];
			}
			start = start.ToLower();
			l = new ArrayList();
			foreach( string s in _alICD10List ) {
				if(s.ToLower().StartsWith(start)) {
					l.Add(s);
				}
			}
			return l.ToArray( typeof( string ) ) as string[];
		}
		
		
		
		/// <summary>
		/// One table per AilmentType, each mapping an ailment's int Id to the ailment.
		/// </summary>
		private Hashtable _htOrthopedic;
		private Hashtable _htCardiac;
		private Hashtable _htOhter;
		private Hashtable _htFracture;
		private Hashtable _htOP;
		private Hashtable _htDiabetes;
		/// <summary>
		/// Maps a lowercase, trimmed name, ICD-10 code or synonym to the IndexData of the first
		/// ailment that claimed it.
		/// </summary>
		private Hashtable _htIndex;
		private ArrayList _alNameList;
		private ArrayList _alICD10List;
		
		/// <summary>
		/// A read-only pair of category and Id stored in the index instead of the ailment, so
		/// lookups fetch the object currently held in the category table.
		/// </summary>
		private class IndexData {
			public IndexData( AilmentType type, int id ) {
				_id = id;
				_type = type;
			}
			
			public AilmentType Type {
				get {
					return _type;
				}
			}
			
			public int Id {
				get {
					return _id;
				}
			}
			
			private int _id;
			private AilmentType _type = AilmentType.Other;
		}
	}
}
