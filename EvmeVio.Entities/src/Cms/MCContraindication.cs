/*
 * RelatedJoint and ContraindicationType are ints, while RelatedWorkoutElement is a string
 * reference.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCContraindication : MCEntity
    {
        public virtual int RelatedJoint { get; set; }

        public virtual int ContraindicationType { get; set; }

        public virtual string RelatedWorkoutElement { get; set; }
    }
}
