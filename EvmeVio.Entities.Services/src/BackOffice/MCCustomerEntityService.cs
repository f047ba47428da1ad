/*
 * Looks up MCCustomer records through repositories created from the caller's unit of work,
 * filtering by email, location, profile, free-text query, creation dates or group membership.
 * Group lookups read customer relations from a separate repository and then fetch each customer by
 * domain id. Most methods return a list, but the combined query method returns a sequence that is
 * filtered only when enumerated.
 */
using System;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.BackOffice;
using System.Linq;
using System.Collections.Generic;
using EvmeVio.Entities.BackOffice;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services;
using EvmeVio.BL.Repositories.Evaluation;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCCustomerEntityService : MCEntityService<IMCCustomerRepository, MCCustomer>
    {
        public MCCustomerEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger)
            : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCCustomer> GetByEmail(IUnitOfWork unitOfWork, string email)
        {
            return CreateRepository(unitOfWork).GetAll().Where((c) => c.Email == email).ToList();
        }

        public IEnumerable<MCCustomer> GetByLocation(IUnitOfWork unitOfWork, string mandatorId, string locationId)
        {
            // Matches on CRMLocationId alone, and ToList runs the filter before the method
            // returns.
            return CreateRepository(unitOfWork).GetAll().Where((c) => c.CRMLocationId == locationId).ToList();
        }

        public IEnumerable<MCCustomer> GetByQuery(IUnitOfWork unitOfWork, string query)
        {
            return CreateRepository(unitOfWork).GetByQuery(query);
        }

        public IEnumerable<MCCustomer> GetByQueryAndLocationAndProfile(IUnitOfWork unitOfWork, string query, string locationId, string groupId, string profileId)
        {
            var customerRepository = CreateRepository(unitOfWork);

            // A null, empty or whitespace query means no text search, so the query filter starts
            // from every customer.
            IEnumerable<MCCustomer> customers = string.IsNullOrWhiteSpace(query) ? customerRepository.GetAll() : customerRepository.GetByQuery(query);
                        
            // Each filter wraps the previous sequence, so a blank location leaves the customers
            // from the step before unchanged.
            if (!string.IsNullOrWhiteSpace(locationId))
            { 
                customers = customers.Where((customer) => customer.CRMLocationId == locationId);
            }

            // "ALL" counts the same as a blank profile id and skips the filter; otherwise the
            // profile id is compared against CRMCategoryId.
            if (!string.IsNullOrWhiteSpace(profileId) && profileId != "ALL")
            {
                customers = customers.Where((customer) => customer.CRMCategoryId == profileId);
            }

            // Nothing has been filtered yet; the location and profile filters run when the caller
            // enumerates this sequence.
            return customers;
        }

        public IEnumerable<MCCustomer> GetByGroup(IUnitOfWork unitOfWork, string groupId)
        {
            IMCGroupCustomerRelationRepository groupCustomerRelationRepository = RepositoryFactory.Create<IMCGroupCustomerRelationRepository>(unitOfWork);
            IMCCustomerRepository customerRepository = CreateRepository(unitOfWork);

            // Makes one GetByDomainId call per relation, and the list follows the order of the
            // relations.
            return groupCustomerRelationRepository.GetByGroup(groupId).Select(relation => customerRepository.GetByDomainId(relation.CustomerId)).ToList();
        }

        public Boolean IsInGroup(IUnitOfWork unitOfWork, MCCustomer customer, string groupId)
        {
            IMCGroupCustomerRelationRepository groupCustomerRelationRepository = RepositoryFactory.Create<IMCGroupCustomerRelationRepository>(unitOfWork);
            // customer must not be null, because its DomainId is read here.
            return groupCustomerRelationRepository.IsInGroup(customer.DomainId, groupId);
        }

        public IEnumerable<MCCustomer> GetByCreatedDate(IUnitOfWork unitOfWork, DateTime from, DateTime to, string locationId = "")
        {
            // locationId defaults to an empty string and is passed to the repository unchanged.
            return CreateRepository(unitOfWork).GetByCreatedDate(from, to, locationId);
        }
    }
}
