/*
 * Contract for a data source serving named lists of muscles, joints, bones, fractures and OP types
 * and locations. It also looks up ailments by name, ICD-10 code or fracture id and answers
 * contraindication, module and image queries per ailment. Its ailment lookup and completion
 * methods share their signatures with AilmentSummary's. Log output goes through the ILogfile
 * assigned to it.
 */
using System;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data {
	public interface IDataStructure {
		ILogfile Logfile {
			get;
			set;
		}
		
		int Version {
			get;
		}
		
		NamedListObject[] GetMuscles();
		NamedListObject[] GetJoints();
		NamedListObject[] GetBones();
		NamedListObject[] GetFractures();
		
		NamedListObject[] GetOPTypes();
		NamedListObject[] GetOPLocations();
		NamedListObject[] GetOPLocations( int id );
		
		string GetCorrectName( string enteredName, Ailment a );
		Ailment GetAilmentByName( string name );
		Ailment GetAilmentByFractureId( int id );
		string[] GetPossibleAilments( string start);
		string[] GetPossibleAilmentsByICDC10( string start );
		Ailment GetAilmentByICDC10( string icd10 );
		NamedListObject LookupListObject( int id, ListEditMode type );
		string GetOpAilmentNameByLocation( int location );
		Contraindication[] GetJointContraindications( int type, Ailment a, int id, int orientation );
		Contraindication[] GetCourseContraindications( int type, Ailment a, int id, int orientation );
		string[] GetModulesToLock( int type, Ailment a, int id );
		int GetImageId( int type, Ailment a, int id );
	}
	
	public interface ILogfile {
		void WriteLogString( string log );
	}
}
