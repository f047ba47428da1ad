/*
 * Generic create, read, update and delete operations over the NHibernate session that the
 * Repository base takes from the unit of work. Writes go through the session's Save, Update and
 * Delete and reach the database when the session flushes or its transaction commits.
 */
using System.Collections.Generic;
using NHibernate.Linq;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public abstract class GenericEntityRepository<TEntity, TId> : Repository, IEntityRepository<TEntity, TId>
        where TEntity : GenericEntity<TId>
    {
        protected GenericEntityRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public virtual TEntity Create(TEntity entity)
        {
            // Save assigns the identifier according to the mapping and attaches the entity, so the
            // returned instance is the same one that was passed in.
            CurrentSession.Save(entity);

            return entity;
        }

        public virtual void Delete(TEntity entity)
        {
            CurrentSession.Delete(entity);
        }

        /// <summary>
        /// Loads the entity first; an id with no matching row is a silent no-op rather than an
        /// error.
        /// </summary>
        public virtual void Delete(TId id)
        {
            var entity = GetById(id);
            if (entity == null)
                return;

            Delete(entity);
        }

        public virtual IEnumerable<TEntity> GetAll()
        {
            // Query returns a lazily executed LINQ query, so the SQL runs only when the result is
            // enumerated, using this session as it is at that time.
            return CurrentSession.Query<TEntity>();
        }

        public virtual TEntity GetById(TId id)
        {
            return CurrentSession.Get<TEntity>(id);
        }

        public virtual TEntity Update(TEntity entity)
        {
            CurrentSession.Update(entity);

            return entity;
        }
    }
}
