/*
 * One norm row read from a <norm> element; an age of -1 leaves that age bound open in GetFatValue,
 * and Gender is matched there against "m" or "f".
 */
using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	public class NormValueConfiguration
	{
		[XmlAttribute("agefrom")]
		public int AgeFrom = -1;

		[XmlAttribute("ageto")]
		public int AgeTo = -1;

		[XmlAttribute("min")]
		public double Min = -1d;

		[XmlAttribute("max")]
		public double Max = -1d;

		[XmlAttribute("tolerance")]
		public int Tolerance = -1;

		[XmlAttribute("gender")]
		public string Gender = "";
	}
}
