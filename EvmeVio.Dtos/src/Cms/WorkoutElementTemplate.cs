/*
 * A titled template text of type Parameters or Contraindications, with internal and external ETags
 * and an IsDeleted flag.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutElementTemplate : MCDto
	{
		public string Title { get; set; }
		public WorkoutElementTemplateType Type { get; set; }
		public string Template { get; set; }
		public string InternalETag { get; set; }
		public string ExternalETag { get; set; }
		public bool IsDeleted { get; set; }
	}
}
