/*
 * Adds no members; it only gives MCAeBasicAilmentEntry's fields a distinct type.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeDiabetes : MCAeBasicAilmentEntry
    {
    }
}
