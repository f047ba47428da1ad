using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Services.Evaluation;

namespace EvmeVio.BL.Services.Evaluation {

    /// <summary>
    /// Group read service; mapping and CRUD come from ApiService.
    /// </summary>
    public class GroupService : ApiService<Group, MCGroup, MCGroupEntityService> {
        public GroupService (MCGroupEntityService entityService, IDtoEntityMapper mapper) : base (entityService, mapper) { }

        /// <summary>
        /// Returns a list of groups that belong to the location.
        /// </summary>
        /// <param name="location">Id of the location, that the groups should belong to.</param>
        /// <returns>The groups that belong to the location.</returns>
        /// <exception cref="System.Exception">If there is an error in the database-request, the exception is propagated.</exception>
        public IEnumerable<Group> GetByLocation (IUnitOfWork unitOfWork, string location) {
            // The list is materialized here, so database errors surface inside this call rather
            // than during later enumeration.
            return this.EntityService.GetByLocation (unitOfWork, location).Select (entity => Mapper.Map<Group> (entity)).ToList ();
        }
    }
}
