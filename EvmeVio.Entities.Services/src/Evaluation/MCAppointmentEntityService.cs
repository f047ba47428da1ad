/*
 * Serves MCAppointment entities through the generic base service and adds a lookup of the
 * appointments within a date range.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Evaluation;
using System;
using System.Collections.Generic;

namespace EvmeVio.Entities.Services.Evaluation
{
    public class MCAppointmentEntityService : MCEntityService<IMCAppointmentRepository, MCAppointment>
    {
        public MCAppointmentEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCAppointment> GetAppointmentsInRange(IUnitOfWork unitOfWork, DateTime from, DateTime to)
        {
            // The public name differs from the repository call: this forwards from and to, in that
            // order, to GetByDateRange on a repository created for the unit of work.
            return CreateRepository(unitOfWork).GetByDateRange(from, to);
        }
    }
}
