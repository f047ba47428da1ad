/*
 * Soft-deletable entity that also stores an InternalETag concurrency token.
 */
namespace EvmeVio.BL.Entities
{
    public class MCChangeLoggedEntity: MCSoftDeletableEntity
    {
        public virtual string InternalETag { get; set; }
    }
}
