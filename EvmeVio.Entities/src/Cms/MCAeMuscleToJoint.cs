using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    /// <summary>
    /// Link between muscles and joints; RelatedJoints is plural yet holds one string.
    /// </summary>
    public class MCAeMuscleToJoint : MCEntity
    {
        /// <summary>
        /// wirken auf den muskel relation
        /// </summary>
        public virtual string RelatedMuscle { get; set; }

        /// <summary>
        /// wirken auf die gelenke relation
        /// </summary>
        public virtual string RelatedJoints { get; set; }
    }
}
