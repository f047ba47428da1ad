/*
 * Link record joining one joint and one module by their id strings.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class AeJointToModule : MCDto
	{
		public string RelatedJoint { get; set; }
		public string RelatedModule { get; set; }
	}
}
