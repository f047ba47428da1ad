/*
 * Repository for MCCustomerCheckInOut entities that adds date range queries over CheckInOutDate,
 * one for a single customer and one for a location or all locations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCCustomerCheckInOutRepository : MCRepository<MCCustomerCheckInOut>, IMCCustomerCheckInOutRepository, IMCEntityRepository<MCCustomerCheckInOut>
    {
        #region MCCustomerCheckInOutRepository
        public MCCustomerCheckInOutRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Filters by exact CustomerId and by whole days: CheckInOutDate from midnight of from,
        /// inclusive, up to the midnight after to, exclusive; the query is deferred until
        /// enumerated.
        /// </summary>
        public IEnumerable<MCCustomerCheckInOut> GetByCustomerAndRange(string customerId, DateTime from, DateTime to)
        {
            return CurrentSession.Query<MCCustomerCheckInOut>()
                .Where(entity => entity.CustomerId == customerId && entity.CheckInOutDate >= from.Date && entity.CheckInOutDate < to.AddDays(1).Date);
        }
        /// <summary>
        /// Builds the date filter first and adds the location filter only when needed; both stay on
        /// the same IQueryable, so they reach the database as one query.
        /// </summary>
        public IEnumerable<MCCustomerCheckInOut> GetByLocationAndRange(string locationId, DateTime from, DateTime to)
        {
            IQueryable<MCCustomerCheckInOut> query = CurrentSession.Query<MCCustomerCheckInOut>()
                .Where(entity => entity.CheckInOutDate >= from.Date && entity.CheckInOutDate < to.AddDays(1).Date);

            // A null, empty or whitespace locationId adds no location filter, so check-ins and
            // check-outs from every location in the range are returned.
            if (!String.IsNullOrWhiteSpace(locationId))
            {
                query = query.Where(entity => entity.CRMLocationId == locationId);
            }

            return query;
        }
        #endregion

    }
}
