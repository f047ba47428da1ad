/*
 * Empty subclass of AeBasicListEntry that adds no members of its own.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeFracture : AeBasicListEntry
    {
    }
}
