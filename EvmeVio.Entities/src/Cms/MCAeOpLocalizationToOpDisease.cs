/*
 * Pairs a RelatedOpLocalization string with a RelatedOpAilment string as one link record.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeOpLocalizationToOpDisease : MCEntity
    {
        public virtual string RelatedOpLocalization { get; set; }

        public virtual string RelatedOpAilment { get; set; }
    }
}
