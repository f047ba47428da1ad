/*
 * Repository for MCContraindication entities that adds one lookup, by workout element, to the
 * inherited MCRepository operations.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Cms;
using EvmeVio.Entities.Cms;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Cms
{

    public class MCContraindicationRepository : MCRepository<MCContraindication>, IMCContraindicationRepository, IMCEntityRepository<MCContraindication>
    {
        public MCContraindicationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Matches RelatedWorkoutElement exactly against id and returns a deferred query, so the
        /// database is hit only when the caller enumerates it, while the session is still usable.
        /// </summary>
        public IEnumerable<MCContraindication> GetByWorkoutElementId(string id)
        {
            return CurrentSession.Query<MCContraindication>().Where(entity => entity.RelatedWorkoutElement == id);
        }
    }

}
