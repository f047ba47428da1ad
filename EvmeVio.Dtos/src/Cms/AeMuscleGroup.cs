/*
 * Muscle group entry holding only the two names from AeBasicListEntry.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeMuscleGroup : AeBasicListEntry
    {
    }
}
