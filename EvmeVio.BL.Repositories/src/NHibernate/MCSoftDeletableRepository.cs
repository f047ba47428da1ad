using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Extensions;

namespace EvmeVio.BL.Repositories.NHibernate
{
    /// <summary>
    ///     Abstract Base Class for Repository Implementations which support soft deletable entities.
    /// </summary>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    public abstract class MCSoftDeletableRepository<TEntity> : MCRepository<TEntity>,
        IMCSoftDeletableEntityRepository<TEntity> where TEntity : MCSoftDeletableEntity
    {
        /// <summary>
        /// Requires entities derived from MCSoftDeletableEntity so that IsDeleted can be used in
        /// the query filters below.
        /// </summary>
        protected MCSoftDeletableRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        ///     Returns all entities which are not deleted
        /// </summary>
        /// <returns>The entities.</returns>
        public IEnumerable<TEntity> GetNonDeleted()
        {
            // Builds on GetAll, so the mandator filter applies as well; both conditions end up in
            // one deferred query.
            return GetAll().Where(entity => !entity.IsDeleted);
        }

        /// <summary>
        ///     Returns all entities which are deleted
        /// </summary>
        /// <returns>The entities.</returns>
        public IEnumerable<TEntity> GetDeleted()
        {
            // Also builds on GetAll, so only deleted entries of the current mandator are returned
            // when mandator filtering is on.
            return GetAll().Where(entity => entity.IsDeleted);
        }

        /// <summary>
        ///     Extends a predicate to select non-deleted entities only.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The expression.</returns>
        protected Expression<System.Func<TEntity, bool>> FilterNonDeleted(Expression<System.Func<TEntity, bool>> expression)
        {
            // Filtere nur nicht gelöschte Entitäten
            return expression.And(entity => !entity.IsDeleted);
        }
    }
}
