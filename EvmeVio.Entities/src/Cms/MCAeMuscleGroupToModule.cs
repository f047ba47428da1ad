/*
 * Pairs two string references, RelatedMuscle and RelatedModule, as one link record, and no
 * uniqueness rule is enforced here.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeMuscleGroupToModule : MCEntity
    {
        /// <summary>
        /// gehoert zur muskelgruppe relation
        /// </summary>
        public virtual string RelatedMuscle { get; set; }

        public virtual string RelatedModule { get; set; }
    }
}
