/*
 * Entity marked deleted through the IsDeleted flag instead of being removed.
 */
namespace EvmeVio.BL.Entities
{
    public class MCSoftDeletableEntity : MCEntity
    {
        public virtual bool IsDeleted { get; set; }
    }
}
