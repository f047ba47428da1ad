/*
 * Status record for one workout element in a pool: IsDeleted flag, external ETag, internal number,
 * flags for whether description, panorama, contraindications and video exist, and whether it is
 * finished.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutElement : MCChangeLoggedDto
	{
		public string RelatedWorkoutPool { get; set; }
		public bool IsDeleted { get; set; }
		public string ExternalETag { get; set; }
		public int InternalNumber { get; set; }
		public bool HasDescription { get; set; }
		public bool HasPanorama { get; set; }
		public bool HasContraindications { get; set; }
		public bool HasVideo { get; set; }
		public bool IsFinished { get; set; }
	}
}
