/*
 * Operation ailment carrying an integer OPType, written as the opType XML attribute; both
 * constructors set it to -1.
 */
using System.Xml.Serialization;
	
namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments {
	public class OPAilment : Ailment {
		public OPAilment() {
			_opType = -1;
		}
		
		public OPAilment( Ailment a ) : base( a ) {
			OPType = -1;
		}
		
		[XmlAttribute("opType")]
		public int OPType {
			get {
				return _opType;
			}
			set {
				_opType = value;
			}
		}
		
		private int _opType = -1;
	}
}
