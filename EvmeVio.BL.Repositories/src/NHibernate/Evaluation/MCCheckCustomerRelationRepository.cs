/*
 * Repository for MCCheckCustomerRelation entities that adds a count of one customer's checks
 * within a whole-day date range.
 */
using System;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{
    public class MCCheckCustomerRelationRepository : MCRepository<MCCheckCustomerRelation>, IMCCheckCustomerRelationRepository, IMCEntityRepository<MCCheckCustomerRelation>
    {
        public MCCheckCustomerRelationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
        /// <summary>
        /// Count runs in the database at once and returns 0 when nothing matches; CheckDate must
        /// fall between midnight of from and the midnight after to, so from equal to to counts that
        /// single day.
        /// </summary>
        public int GetCheckCountForCustomer(string customerId, DateTime from, DateTime to)
        {
            return CurrentSession.Query<MCCheckCustomerRelation>().Count(relation => relation.CustomerId == customerId && relation.CheckDate>=from.Date 
            && relation.CheckDate<to.AddDays(1).Date);
        }
    }
}
