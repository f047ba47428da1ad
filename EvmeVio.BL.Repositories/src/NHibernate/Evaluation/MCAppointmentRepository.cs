/*
 * Repository for MCAppointment entities that adds a date range query over non-deleted appointments
 * that are not iteration templates.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.Entities.Evaluation;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.BL.Repositories.NHibernate.Evaluation
{

    public class MCAppointmentRepository : MCRepository<MCAppointment>, IMCAppointmentRepository, IMCEntityRepository<MCAppointment>
    {
        public MCAppointmentRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region IMCAppointmentRepository
        /// <summary>
        /// An appointment must lie fully in the whole-day window: Begin at or after midnight of
        /// from, and End before midnight following to; one ending after that midnight is left out
        /// even if it begins inside.
        /// </summary>
        public IEnumerable<MCAppointment> GetByDateRange(DateTime from, DateTime to)
        {
            return CurrentSession.Query<MCAppointment>()
                .Where(appointment => !appointment.IsDeleted && !appointment.IsIterationTemplate && appointment.Begin >= from.Date && appointment.End < to.AddDays(1).Date);
        }

        #endregion

    }
}
