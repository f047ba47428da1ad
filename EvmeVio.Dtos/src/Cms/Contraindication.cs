/*
 * Ties a workout element id to a joint and a contraindication type, both held as ints.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class Contraindication : MCDto
	{
		public int RelatedJoint { get; set; }
		public int ContraindicationType { get; set; }
		public string RelatedWorkoutElement { get; set; }
	}
}
