/*
 * Adds to the soft-deletable repository contract a query returning the change-logged entities that
 * match an ETag token.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Entities;
using System.Collections.Generic;

namespace EvmeVio.BL.Repositories
{
    public interface IMCChangeLoggedEntityRepository<TEntity> : IMCSoftDeletableEntityRepository<TEntity> where TEntity : MCChangeLoggedEntity
    {
        IEnumerable<TEntity> GetByETag(string token);
    }
}
