/*
 * Categories of ailment; AilmentSummary keeps one table per value.
 */
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments {
	public enum AilmentType {
		Orthopedic = 0,
		Cardiac = 1,
		Other = 2,
		Fracture = 3,
		Op = 4,
		Diabetes = 5
	}
}
