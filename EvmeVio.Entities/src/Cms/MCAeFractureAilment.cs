/*
 * Adds RelatedFracture, a plain string reference, to the inherited ailment fields.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeFractureAilment : MCAeBasicAilmentEntry
    {
        public virtual string RelatedFracture { get; set; }
    }
}
