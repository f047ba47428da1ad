/*
 * Repository for MCConfiguration entities that adds one lookup by configuration id to the
 * inherited operations.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Common;
using EvmeVio.Entities.Common;
using NHibernate.Linq;
using System.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Common
{

    public class MCConfigurationRepository : MCRepository<MCConfiguration>, IMCConfigurationRepository, IMCEntityRepository<MCConfiguration>
    {

        public MCConfigurationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }



        /// <summary>
        /// Returns the first entity whose ConfigId equals configurationId, or null when none does;
        /// the query has no ordering, so if several match, which one comes back is not fixed.
        /// </summary>
        public MCConfiguration GetByConfigurationId(string configurationId)
        {
            return CurrentSession.Query<MCConfiguration>().FirstOrDefault(entity => entity.ConfigId == configurationId);
        }
    }
}
