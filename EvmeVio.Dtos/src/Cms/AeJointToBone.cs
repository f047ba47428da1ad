/*
 * MCDto that pairs the RelatedJoint and RelatedBone string references.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeJointToBone : EvmeVio.BL.Dtos.MCDto
    {
        public string RelatedJoint { get; set; }
        public string RelatedBone { get; set; }
    }
}
