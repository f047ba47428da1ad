/*
 * Links a muscle group to a module; the group's id sits in the property named RelatedMuscle.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
    public class AeMuscleGroupToModule : MCDto
	{
		public string RelatedMuscle { get; set; }
		public string RelatedModule { get; set; }
	}
}
