/*
 * Serves MCCustomerCheckInOut entities through the generic base service and adds two range
 * queries, one per customer and one per location, each delegated to a repository created for the
 * caller's unit of work.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Evaluation;
using System;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Evaluation
{
    public class MCCustomerCheckInOutEntityService : MCEntityService<IMCCustomerCheckInOutRepository, MCCustomerCheckInOut>
    {
        public IEnumerable<MCCustomerCheckInOut> GetByCustomerAndRange(IUnitOfWork unitOfWork, string customerId, DateTime from, DateTime to)
        {
            // Forwards the customer id and both range bounds unchanged to the repository method of
            // the same name.
            return CreateRepository(unitOfWork).GetByCustomerAndRange(customerId, from, to);
        }

        public MCCustomerCheckInOutEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCCustomerCheckInOut> GetCheckInsByRangeAndLocation(IUnitOfWork unitOfWork, string locationId, DateTime from, DateTime to)
        {
            // The public name differs from the repository call: the location id and range go to
            // GetByLocationAndRange in the order location, from, to.
            return CreateRepository(unitOfWork).GetByLocationAndRange(locationId, from, to);
        }
    }
}
