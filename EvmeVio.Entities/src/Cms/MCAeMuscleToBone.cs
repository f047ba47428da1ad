using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    /// <summary>
    /// Many-to-many link between muscles and bones.
    /// </summary>
    public class MCAeMuscleToBone : MCEntity
    {
        /// <summary>
        /// wirkt zu den muskeln relation
        /// </summary>
        public virtual string RelatedMuscle { get; set; }

        /// <summary>
        /// wirkt zu den knochen relation
        /// </summary>
        public virtual string RelatedBone { get; set; }
    }
}
