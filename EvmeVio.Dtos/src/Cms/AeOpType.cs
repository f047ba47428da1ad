/*
 * Name-only list entry that AeOpLocalizationToOpType links to localizations.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeOpType : AeBasicListEntry
    {
    }
}
