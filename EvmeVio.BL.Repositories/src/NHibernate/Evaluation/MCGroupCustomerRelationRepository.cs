/*
 * Repository for MCGroupCustomerRelation entities that lists the relations of one group and checks
 * whether a customer belongs to a group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;
using NHibernate.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCGroupCustomerRelationRepository : MCRepository<MCGroupCustomerRelation>, IMCGroupCustomerRelationRepository, IMCEntityRepository<MCGroupCustomerRelation>
    {
        #region MCGroupCustomerRelationRepository

        public MCGroupCustomerRelationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Returns a deferred query of every relation whose GroupId equals groupId exactly; an
        /// unknown group simply yields an empty sequence.
        /// </summary>
        public IEnumerable<MCGroupCustomerRelation> GetByGroup(string groupId)
        {
            return CurrentSession.Query<MCGroupCustomerRelation>()
                .Where(relation => relation.GroupId == groupId);
        }

        /// <summary>
        /// Counts matching relations in the database and returns true when there is at least one,
        /// so duplicate relations for the same customer and group still give true.
        /// </summary>
        public bool IsInGroup(string customerDomainId, string groupId)
        {
            return CurrentSession.Query<MCGroupCustomerRelation>()
                .Where(relation => relation.GroupId == groupId && relation.CustomerId == customerDomainId).Count() > 0;
        }
        #endregion

    }
}
