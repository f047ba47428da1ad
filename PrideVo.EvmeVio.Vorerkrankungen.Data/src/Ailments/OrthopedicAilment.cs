/*
 * Orthopedic ailment adding two lists of contraindication Ids and a Stretching flag, all
 * XML-serialized; both constructors start with empty lists and the flag false.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments {
	public class OrthopedicAilment : Ailment {
		
		public OrthopedicAilment() {
			_alContraIndicationIds = new ArrayList();
			_alCourseContraIndicationIds = new ArrayList();
			_bStretching = false;
		}
		
		public OrthopedicAilment( Ailment a ) : base( a ) {
			_alContraIndicationIds = new ArrayList();
			_alCourseContraIndicationIds = new ArrayList();
			_bStretching = false;
		}
		
		/// <summary>
		/// The getter returns a new int array. The setter copies the given array into a fresh list
		/// and treats null as empty, so later changes to the passed array do not show here. Setting
		/// keeps duplicates; CourseContraIndications below works the same way.
		/// </summary>
		[XmlArray("Kontraindikationen"), XmlArrayItem("Kontraindikation")]
		public int[] ContraIndications {
			get {
				return _alContraIndicationIds.ToArray(typeof(int)) as int[];
			}
			set {
				if(value == null) {
					_alContraIndicationIds = new ArrayList();
					return;
				}
				_alContraIndicationIds = new ArrayList( value );
			}
		}
		
		[XmlArray("Kurskontraindikationen"), XmlArrayItem("Kurskontraindikation")]
		public int[] CourseContraIndications {
			get {
				return _alCourseContraIndicationIds.ToArray(typeof(int)) as int[];
			}
			set {
				if(value == null) {
					_alCourseContraIndicationIds = new ArrayList();
					return;
				}
				_alCourseContraIndicationIds = new ArrayList( value );
			}
		}
		
		[XmlElement("Dehnung")]
		public bool Stretching {
			get {
				return _bStretching;
			}
			set {
				_bStretching = value;
			}
		}
		
		/// <summary>
		/// Adds id only if absent, so repeated calls keep one copy.
		/// </summary>
		public void AddContraIndication( int id ) {
			if(!_alContraIndicationIds.Contains( id )) {
				_alContraIndicationIds.Add( id );
			}
		}
		
		/// <summary>
		/// ArrayList.Remove drops only the first match and ignores an absent id.
		/// </summary>
		public void RemoveContraIndication( int id ) {
			_alContraIndicationIds.Remove( id );
		}
		
		public void AddCourseContraIndication( int id ) {	
			if(!_alCourseContraIndicationIds.Contains( id )) { 
				_alCourseContraIndicationIds.Add( id );
			}
		}
		
		public void RemoveCourseContraIndication( int id ) {
			_alCourseContraIndicationIds.Remove( id );
		}
		
		protected ArrayList _alContraIndicationIds;
		protected ArrayList _alCourseContraIndicationIds;
		protected bool _bStretching;
	}
}
