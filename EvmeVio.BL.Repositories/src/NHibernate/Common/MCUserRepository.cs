/*
 * Repository for MCUser entities that adds a query for active users to the inherited MCRepository
 * operations.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.Entities.Common;
using NHibernate;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Common
{
    public class MCUserRepository : MCRepository<MCUser>, IMCUserRepository, IMCEntityRepository<MCUser>
    {

        public MCUserRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }


        /// <summary>
        /// Returns only users whose IsActive flag is true; the filter runs in the database when the
        /// result is enumerated, not when this method returns.
        /// </summary>
        public IEnumerable<MCUser> GetAllActive()
        {
            return CurrentSession.Query<MCUser>().Where(user => user.IsActive); 
        }
    }

}
