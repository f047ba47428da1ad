/*
 * Ailment entry with two int arrays of contraindications and a Localization string.
 */
namespace EvmeVio.Dtos.Cms
{
	public class AeOrthopedicDisease : AeBasicAilmentEntry
    {
		public int[] Contraindication { get; set; }
		public int[] CourseContraindication { get; set; }
		public string Localization { get; set; }
    }
}
