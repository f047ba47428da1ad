/*
 * Link record pairing one muscle id with one bone id.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class AeMuscleToBone : MCDto
	{
		public string RelatedMuscle { get; set; }
		public string RelatedBone { get; set; }
	}
}
