/*
 * Serves MCAppointmentCustomerRelation entities through the generic base service and adds two
 * lookups, one by appointment id and one by a date range, both delegated to the repository.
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
    public class MCAppointmentCustomerRelationEntityService : MCEntityService<IMCAppointmentCustomerRelationRepository, MCAppointmentCustomerRelation>
    {
        public IEnumerable<MCAppointmentCustomerRelation> GetByAppointment(IUnitOfWork unitOfWork, string appointmentId)
        {
            // Gets a repository for the caller's unit of work and returns its relations for the
            // appointment id unchanged.
            return CreateRepository(unitOfWork).GetByAppointment(appointmentId);
        }

        public MCAppointmentCustomerRelationEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public IEnumerable<MCAppointmentCustomerRelation> GetByRange(IUnitOfWork unitOfWork, DateTime from, DateTime to)
        {
            // Both bounds go to the repository's GetByRange as given; whether they are inclusive
            // is decided there, not here.
            return CreateRepository(unitOfWork).GetByRange(from, to);
        }
    }
}
