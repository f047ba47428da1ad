/*
 * Cardiac ailment adding two XML-serialized flags, Individuell and Prohibition, both false after
 * either constructor. The copying constructor passes the source on to the base constructor.
 */
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments {
	public class CardiacAilment : Ailment
	{
		
		public CardiacAilment() {
			_bIndividuell = false;
			_bProhibition = false;
		}
		
		public CardiacAilment( Ailment a ) : base( a ) {
			_bProhibition = false;
			_bIndividuell = false;
		}
		
		[XmlElement( "Individuell" )]
		public bool Individuell {
			get {
				return _bIndividuell;
			}
			set {
				_bIndividuell = value;
			}
		}
		
		[XmlElement( "Prohibition" )]
		public bool Prohibition {
			get {
				return _bProhibition;
			}
			set {
				_bProhibition = value;
			}
		}
		
		private bool _bIndividuell;
		private bool _bProhibition;
	}
}
