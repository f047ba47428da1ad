/*
 * Name-only list entry, linked to others by AeOpLocalizationToOpDisease and
 * AeOpLocalizationToOpType.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeOpLocalization : AeBasicListEntry
    {
    }
}
