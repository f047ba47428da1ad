/*
 * Link record pairing one muscle id with one muscle group id.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	/// <exclude/>
	public class AeMuscleToMuscleGroup : MCDto
	{
		public string RelatedMuscle { get; set; }
		public string RelatedMuscleGroup { get; set; }
	}
}
