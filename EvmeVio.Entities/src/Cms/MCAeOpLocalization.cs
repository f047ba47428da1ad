/*
 * Adds no members; it only gives MCAeBasicListEntry's two names a distinct type.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeOpLocalization : MCAeBasicListEntry
    {
    }
}
