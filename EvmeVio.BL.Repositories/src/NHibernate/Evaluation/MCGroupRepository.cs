/*
 * Repository for MCGroup entities that adds a location lookup which also returns groups bound to
 * no location.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCGroupRepository : MCRepository<MCGroup>, IMCGroupRepository, IMCEntityRepository<MCGroup>
    {
        #region MCGroupRepository
        public MCGroupRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Keeps groups whose CRMLocationId equals location, plus those whose CRMLocationId is null
        /// or empty, so a group with no location shows up for every location asked for.
        /// </summary>
        public IEnumerable<MCGroup> GetByLocationId(string location)
        {
            return CurrentSession.Query<MCGroup>().Where(group => group.CRMLocationId == location || group.CRMLocationId == null || group.CRMLocationId == "");
        }
        #endregion
    }
}
