using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.BL.Entities;
using EvmeVio.BL.Extensions;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate
{
    /// <summary>
    ///     Generic Abstract Base Class for Repository Implementations
    /// </summary>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    public abstract class MCRepository<TEntity> : GenericEntityRepository<TEntity, int>,
        IMCEntityRepository<TEntity> where TEntity : MCEntity
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="MCRepository{TEntity}" /> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        protected MCRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        ///     Gets all entities filtered by the current mandator (if mandator feature is activated).
        /// </summary>
        /// <returns>The entities.</returns>
        public override IEnumerable<TEntity> GetAll()
        {
            // Filtere nach dem Mandanten (falls das Mandantenfeature aktiviert ist)
            var filter = FilterMandator(PredicateBuilder.True<TEntity>());

            // Hole Daten gefiltert vom aktuellen NH-Context.
            return CurrentSession.Query<TEntity>().Where(filter);
        }

        /// <summary>
        ///     Gets a entity by its identifier filtered by the current mandator (if mandator feature is activated).
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The entity.</returns>
        public override TEntity GetById(int id)
        {
            // Hole die ursprüngliche Entität und prüfe ob diese dem aktuellen Mandanten zugeordnet ist, 
            // falls das MandatorFeature genutzt wird.
            var entity = base.GetById(id);
            if (entity == null)
            {
                return null;
            }
            // base.GetById loads by key without any tenant check, so an entity belonging to
            // another mandator is hidden by returning null, the same result as not found.
            if (UnitOfwork.FilterByMandator() && UnitOfwork.MandatorId() != entity.MandatorId)
            {
                return null;
            }
            return entity;
        }

        /// <summary>
        ///     Gets the by domain id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The entity.</returns>
        public TEntity GetByDomainId(string id)
        {
            // Hole die ursprüngliche Entität und prüfe ob diese dem aktuellen Mandanten zugeordnet ist, 
            // falls das MandatorFeature genutzt wird.
            var entity = CurrentSession.Query<TEntity>().FirstOrDefault(e => e.DomainId == id);
            // FirstOrDefault gives null when no entity has this DomainId; with duplicate DomainIds
            // only the first row is checked against the mandator.
            if (entity == null)
            {
                return null;
            }
            // The mandator check runs after loading, so a match owned by another mandator yields
            // null instead of falling through to a later row.
            if (UnitOfwork.FilterByMandator() && UnitOfwork.MandatorId() != entity.MandatorId)
            {
                return null;
            }
            return entity;
        }

        /// <summary>
        /// Compares against the Guid's default string form, the same form that Create writes via
        /// Guid.NewGuid().ToString().
        /// </summary>
        public TEntity GetByDomainId(Guid id)
        {
            return GetByDomainId(id.ToString());
        }

        /// <summary>
        ///     Creates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The created entity.</returns>
        public override TEntity Create(TEntity entity)
        {
            // Erzeuge eine neue persistente GUID für jede Entität.
            return Create(entity, !string.IsNullOrEmpty(entity.DomainId) && entity.DomainId != Guid.Empty.ToString() ? entity.DomainId : Guid.NewGuid().ToString());
        }

        /// <summary>
        ///     Creates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="domainId">The persistent identifier.</param>
        /// <returns>The created entity.</returns>
        public virtual TEntity Create(TEntity entity, string domainId)
        {
            // Setze die DomainId auf den übergebenen Wert.
            entity.DomainId = domainId;
            // Setze die MandantenId auf den aktuellen Mandanten (Standard: "0000")
            entity.MandatorId = UnitOfwork.MandatorId() ?? "0000";
            // Setze das Erstellungsdatum auf das aktuelle Datum
            entity.Created = entity.LastChange = DateTime.Now;
            // Setze den Herkunftstext auf den aktuellen Benutzer.
            entity.ChangedBy = entity.CreatedBy = UnitOfwork.CurrentUser()?.Username ?? "System";
            // Setze die Versionsnummer auf die minimale Versionsnummer
            entity.Version = 1;
            // Füge die Entität dem aktuellen NH-Context hinzu.
            return base.Create(entity);
        }

        /// <summary>
        ///     Updates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The updated entity.</returns>
        public override TEntity Update(TEntity entity)
        {
            // Setze das Änderungsdatum und den Änderungstext.
            entity.LastChange = DateTime.Now;
            // Only ChangedBy is refreshed; CreatedBy and Created keep their original values.
            // Without a current user, "System" is recorded, as in Create.
            entity.ChangedBy = UnitOfwork.CurrentUser()?.Username ?? "System";
            // Erhöhe die Versionsnummer
            entity.Version++;
            // Aktualisiere den NH-Context.
            return base.Update(entity);
        }

        /// <summary>
        ///     Gets all entities filtered by a mandator id.
        /// </summary>
        /// <param name="mandatorId">The mandator id.</param>
        /// <returns>The entities.</returns>
        public IEnumerable<TEntity> GetAllByMandatorId(string mandatorId)
        {
            // Rufe aktuelle Daten aus den NH-Context ab.
            return CurrentSession.Query<TEntity>().Where(e => e.MandatorId == mandatorId);
        }

        /// <summary>
        ///     Filter  a predicate to select entities of the current mandator (if mandator feature is activated).
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The expression.</returns>
        protected Expression<System.Func<TEntity, bool>> FilterMandator(
            Expression<System.Func<TEntity, bool>> expression)
        {
            // With mandator filtering off, the predicate is returned unchanged, so GetAll sees
            // every mandator's rows.
            if (UnitOfwork.FilterByMandator() == false)
            {
                return expression;
            }
            // MandatorId() is read inside the expression rather than captured beforehand, so its
            // value is taken when the query is translated, not when the filter is built.
            return expression.And(entity => entity.MandatorId == UnitOfwork.MandatorId());
        }
    }
}
