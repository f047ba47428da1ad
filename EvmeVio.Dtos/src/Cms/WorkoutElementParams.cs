/*
 * Holds the parameters of one workout element, linked by RelatedWorkoutElement: side flags, level,
 * numbers, name and description groups, primary and secondary indications, category, video link,
 * default table and tags.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Cms
{
	public class WorkoutElementParams : MCDto
	{
		public bool Bilateral { get; set; }
		public bool Bothsided { get; set; }
		public string DescriptionGroup { get; set; }
		public bool IsFinished { get; set; }
		/// <summary>
		/// A string here but an int on WorkoutElement, so comparing the two needs a conversion.
		/// </summary>
		public string InternalNumber { get; set; }
		public int Level { get; set; }
		public string NameGroup { get; set; }
		public string Number { get; set; }
		public string DeprecatedId { get; set; }
		public string RelatedPrimaryIndications { get; set; }
		public string RelatedSecondaryIndications { get; set; }
		public string Category { get; set; }
		public string VideoLink { get; set; }
		public string RelatedWorkoutElement { get; set; }
		public bool IgnoreSecondaryFilter { get; set; }
		public string DefaultTable { get; set; }
		public string Tags { get; set; }
	}
}
