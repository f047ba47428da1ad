/*
 * Unlike the other link types, this one inherits all the ailment fields in addition to its two
 * string references.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeOpLocalizationToOpType : MCAeBasicAilmentEntry
    {
        public virtual string RelatedOpType { get; set; }

        public virtual string RelatedOpLocalization { get; set; }
    }
}
