/*
 * Empty subclass of AeBasicAilmentEntry for entries needing no extra fields.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeOtherDisease : AeBasicAilmentEntry
	{
    }
}
