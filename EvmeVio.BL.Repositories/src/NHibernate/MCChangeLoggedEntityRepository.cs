using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Entities;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate
{
    /// <summary>
    ///     Abstract Base Class for Repository Implementations which support change logged entities.
    /// </summary>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    public abstract class MCChangeLoggedEntityRepository<TEntity> : MCSoftDeletableRepository<TEntity>,
        IMCChangeLoggedEntityRepository<TEntity> where TEntity : MCChangeLoggedEntity
    {
        /// <summary>
        /// Adds ETag lookup on top of the soft-delete queries; construction only forwards the unit
        /// of work.
        /// </summary>
        protected MCChangeLoggedEntityRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        ///     Gets the entities by ETag
        /// </summary>
        /// <param name="token">The ETag of the resource.</param>
        /// <returns>The entities which match the ETag.</returns>
        public IEnumerable<TEntity> GetByETag(string token)
        {
            // Matches on InternalETag through the session directly, so deleted entries and other
            // mandators' entries are not excluded here.
            return CurrentSession.Query<TEntity>().Where(entity => entity.InternalETag == token);
        }
    }
}
