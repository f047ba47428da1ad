/*
 * Links one muscle to several joints, held as an int array rather than string ids.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class AeMuscleToJoint : MCDto
	{
		public string RelatedMuscle { get; set; }
		public int[] RelatedJoints { get; set; }
	}
}
