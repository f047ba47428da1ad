/*
 * Repository contract for soft-deletable entities that adds separate queries for non-deleted and
 * deleted rows.
 */
using System.Collections.Generic;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Entities;

namespace EvmeVio.BL.Repositories
{
    public interface IMCSoftDeletableEntityRepository<TEntity> : IMCEntityRepository<TEntity> where TEntity : MCSoftDeletableEntity
    {
        IEnumerable<TEntity> GetNonDeleted();
        IEnumerable<TEntity> GetDeleted();
    }
}
