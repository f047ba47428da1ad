using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Evaluation;
using System;

namespace EvmeVio.Entities.Services.Evaluation
{
    /// <summary>
    /// Entity service linking checks to customers.
    /// </summary>
    public class MCCheckCustomerRelationEntityService : MCEntityService<IMCCheckCustomerRelationRepository, MCCheckCustomerRelation>
    {
        public MCCheckCustomerRelationEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        /// <summary>
        /// Gets the number of checks performed by a certain customer within the given range.
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public int GetCheckCountForCustomer(IUnitOfWork unitOfWork, string customerId, DateTime from, DateTime to)
        {
            return CreateRepository(unitOfWork).GetCheckCountForCustomer(customerId, from, to);
        }
    }
}
