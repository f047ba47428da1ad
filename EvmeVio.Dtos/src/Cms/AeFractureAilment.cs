/*
 * Extends AeBasicAilmentEntry with a single string, RelatedFracture, holding a reference.
 */
namespace EvmeVio.Dtos.Cms
{
	public class AeFractureAilment : AeBasicAilmentEntry
    {
      public string RelatedFracture { get; set; }
    }
}
