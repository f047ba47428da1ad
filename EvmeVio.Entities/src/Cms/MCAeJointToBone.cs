using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    /// <summary>
    /// Many-to-many link between joints and bones.
    /// </summary>
    public class MCAeJointToBone : MCEntity
    {
        /// <summary>
        /// configures a relation to the gelenke
        /// </summary>
        public virtual string RelatedJoint { get; set; }

        /// <summary>
        /// configures a relation to the knochen
        /// </summary>
        public virtual string RelatedBone { get; set; }
    }
}
