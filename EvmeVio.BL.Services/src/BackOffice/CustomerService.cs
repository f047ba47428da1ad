/*
 * Looks up back-office customers through the customer entity service, maps them to Customer DTOs,
 * and reads the customer profiles defined in configuration. A query may hold several
 * comma-separated terms. Each term is searched on its own and the hits are merged without repeats,
 * and the count reuses that same merged search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Services.BackOffice.Classes;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.Entities.Services.Common;

namespace EvmeVio.BL.Services.BackOffice
{
	public class CustomerService : ApiService<Customer, MCCustomer, MCCustomerEntityService>
	{
		protected MCConfigurationEntityService ConfigurationEntityService { get; }

        public CustomerService(MCCustomerEntityService entityService, MCConfigurationEntityService configurationEntityService, IDtoEntityMapper mapper) 
			: base(entityService, mapper)
		{
			ConfigurationEntityService = configurationEntityService;
		}

		public IEnumerable<Customer> GetByQuery(IUnitOfWork unitOfWork, string query)
		{
			var result = new List<Customer>();
            if (string.IsNullOrWhiteSpace(query))
            {
                return result;
            }

			// Example: " a, b,,a" gives the terms a, b, a; the second search for a runs again but
			// adds nothing because of the DomainId check below.
			var queries = query.Split(",".ToCharArray()).Select(s => s.Trim()).Where(s => !String.IsNullOrWhiteSpace(s));
			foreach (var tokenizedQuery in queries)
			{
				EntityService.GetByQuery(unitOfWork, tokenizedQuery).ToList().ForEach(customer =>
				{
					// Keeps only the first mapped copy of each DomainId, so order follows the
					// first term that found the customer; result is scanned linearly for every
					// hit.
					var contains = result.All(l => l.DomainId != customer.DomainId);
					if (contains)
					{
						result.Add(Mapper.Map<Customer>(customer));
					}
				});
			}

	        return result;
		}

		/// <summary>
		/// Counts the customers GetByQuery finds (the count route asks for GetCountBy&lt;keys&gt;).
		/// </summary>
		public int GetCountByQuery(IUnitOfWork unitOfWork, string query)
		{
			// Runs the full search and mapping only to count, so it costs as much as GetByQuery
			// and gives 0 for a blank query.
			return GetByQuery(unitOfWork, query).Count();
		}

		public IEnumerable<CustomerProfile> GetAvailableProfiles(IUnitOfWork unitOfWork)
		{
			// Profiles are rebuilt from configuration through the unit of work on every call;
			// nothing is cached here.
			var profileConfiguration = new CustomerProfileConfiguration(unitOfWork, ConfigurationEntityService);
			return profileConfiguration.Profiles;
		}
	}
}
