/*
 * Pairs a RelatedMuscle string with a RelatedMuscleGroup string as one link record, and nothing
 * here checks either value.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeMuscleToMuscleGroup : MCEntity
    {
        /// <summary>
        /// gehoert zur muskelgruppe relation
        /// </summary>
        public virtual string RelatedMuscle { get; set; }

        public virtual string RelatedMuscleGroup { get; set; }
    }
}
