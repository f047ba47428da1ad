/*
 * Ailment entry extended with Localization and AssignmentType, both free strings.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeOpDisease : AeBasicAilmentEntry
    {
		public string Localization { get; set; }
		public string AssignmentType { get; set; }
	}
}
