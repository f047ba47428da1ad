using System.Collections.Generic;
using com.evmevio.applicationframework.Database;
using com.evmevio.applicationframework.Processing;
using NHibernate;
using NHibernate.Linq;

namespace com.evmevio.applicationframework.Persistence
{
    /// <summary>
    /// CRUD on the NHibernate session of the unit of work; changes reach the database when the
    /// session flushes or the transaction commits.
    /// </summary>
    public abstract class GenericCrudRepository<TEntity, TId> : AbstractRepository, ICrudRepository<TEntity, TId>
        where TEntity : Entity<TId>
    {
        protected GenericCrudRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
            CurrentSession = (ISession) unitOfWork.Context[UnitOfWork.SessionKey];
        }

        protected ISession CurrentSession { get; }

        public virtual TEntity GetById(TId id)
        {
            return CurrentSession.Get<TEntity>(id);
        }

        /// <summary>
        /// A lazy query: it runs when enumerated, so the session must still be open then.
        /// </summary>
        public virtual IEnumerable<TEntity> GetAll()
        {
            return CurrentSession.Query<TEntity>();
        }

        public virtual TEntity Create(TEntity entity)
        {
            CurrentSession.Save(entity);
            return entity;
        }

        public virtual TEntity Create(TEntity entity, TId id)
        {
            entity.Id = id;
            return Create(entity);
        }

        public virtual TEntity Update(TEntity entity)
        {
            CurrentSession.Update(entity);
            return entity;
        }

        /// <summary>
        /// An unknown id is ignored.
        /// </summary>
        public virtual void Delete(TId id)
        {
            var entity = GetById(id);
            if (entity != null)
            {
                Delete(entity);
            }
        }

        public virtual void Delete(TEntity entity)
        {
            CurrentSession.Delete(entity);
        }
    }
}
