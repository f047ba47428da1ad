/*
 * MCDto that pairs the RelatedFracture and RelatedFractureAilment string references.
 */
namespace EvmeVio.Dtos.Cms
{
    public class AeFractureToFractureAilment : EvmeVio.BL.Dtos.MCDto
    {
        public string RelatedFracture { get; set; }
        public string RelatedFractureAilment { get; set; }
    }
}
