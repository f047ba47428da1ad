/*
 * Holds one contraindication: a type code and a joint id written as XML attributes, plus an
 * orientation that the two-argument constructor sets to 1.
 */
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data
{
	/// <summary>
	/// Enthaelt Kontraindikationsobjekte
	/// </summary>
	public class Contraindication
	{
		public Contraindication()
		{
		}

		public Contraindication(int joint, int c)
		{
			Joint = joint;
			ContraIndikation = c;
			Orientation = 1;
		}

		public Contraindication(int joint, int c, int orientation)
		{
			Joint = joint;
			ContraIndikation = c;
			Orientation = orientation;
		}

		[XmlAttribute("type")] public int ContraIndikation;
		[XmlAttribute("joint")] public int Joint;

		/// <summary>
		/// Excluded from XML, so deserialized objects keep the default 0.
		/// </summary>
		[XmlIgnore] public int Orientation;
	}
}
