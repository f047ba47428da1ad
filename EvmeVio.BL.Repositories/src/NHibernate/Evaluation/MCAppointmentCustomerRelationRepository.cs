/*
 * Repository for MCAppointmentCustomerRelation entities that adds deferred queries by appointment
 * id and by a whole-day date range over AppointmentDate.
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

    public class MCAppointmentCustomerRelationRepository : MCRepository<MCAppointmentCustomerRelation>, IMCAppointmentCustomerRelationRepository, IMCEntityRepository<MCAppointmentCustomerRelation>
    {
        #region MCAppointmentCustomerRelationRepository
        public MCAppointmentCustomerRelationRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
        /// <summary>
        /// Returns every relation whose AppointmentId equals appointmentId; unlike GetByRange it
        /// applies no IsDeleted filter, so rows flagged as deleted are included.
        /// </summary>
        public IEnumerable<MCAppointmentCustomerRelation> GetByAppointment(string appointmentId)
        {
            return CurrentSession.Query<MCAppointmentCustomerRelation>().Where(relation => relation.AppointmentId == appointmentId);
        }
        #endregion
        /// <summary>
        /// Skips deleted rows and covers whole days: from.Date is inclusive and midnight after to
        /// is exclusive, so from at 15:30 on day 2 and to at 09:00 on day 5 select day 2 through
        /// day 5; to equal to DateTime.MaxValue makes AddDays throw.
        /// </summary>
        public IEnumerable<MCAppointmentCustomerRelation> GetByRange(DateTime from, DateTime to)
        {
            return CurrentSession.Query<MCAppointmentCustomerRelation>()
                .Where(relation => !relation.IsDeleted && relation.AppointmentDate >= from.Date && relation.AppointmentDate < to.AddDays(1).Date);

        }
    }
}
