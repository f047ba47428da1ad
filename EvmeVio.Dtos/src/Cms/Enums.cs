/*
 * Two enums, template kinds and media kinds; the first member of each is 0 and therefore the
 * default.
 */
namespace EvmeVio.Dtos.Cms
{
	public enum WorkoutElementTemplateType
	{
		Parameters = 0,

		Contraindications = 1
	}

	public enum WorkoutMediaType
	{
		Image = 0,

		Panorama = 1,

		Video = 2
	}
}
