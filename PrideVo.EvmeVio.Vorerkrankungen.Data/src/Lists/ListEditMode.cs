/*
 * Kinds of list an editor handles; LookupListObject takes one to choose the list.
 */
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Lists {
	public enum ListEditMode {
		Muscle = 0,
		MuscleGroup = 1,
		Joint = 2,
		Bone = 3,
		Module = 4,
		Fracture = 5,
		FractureAilment = 6,
		OPType = 7,
		OPLocation = 8,
		OPAilment = 9
	}
}
