/*
 * Empty subclass of AeBasicAilmentEntry, giving these entries a type of their own.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeDiabetes : AeBasicAilmentEntry
	{
    }
}
