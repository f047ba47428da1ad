/*
 * Links a file to a workout element as image, panorama or video; the properties are virtual, so
 * subclasses may override them.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutMedia : MCDto
	{
		public virtual string RelatedFile { get; set; }
		public virtual string RelatedWorkoutElement { get; set; }
		public virtual WorkoutMediaType MediaType { get; set; }
	}
}
