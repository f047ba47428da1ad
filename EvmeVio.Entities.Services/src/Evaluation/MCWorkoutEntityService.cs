using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories;
using EvmeVio.BL.Repositories.Evaluation;
using EvmeVio.BL.Services;
using EvmeVio.Entities.Evaluation;
using System;
using System.Linq;

namespace EvmeVio.Entities.Services.Evaluation
{
    /// <summary>
    /// Entity service for workouts.
    /// </summary>
    public class MCWorkoutEntityService : MCEntityService<IMCWorkoutRepository, MCWorkout>
    {
        public MCWorkoutEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {

        }

        /// <summary>
        /// Gets the total number of workouts performed by a certain customer within the given range.
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public int GetWorkoutCountForCustomer(IUnitOfWork unitOfWork, string customerId, DateTime from, DateTime to)
        {
            // Unlike the check count, this counts in memory with LINQ Count over the returned
            // workouts, so each query loads every matching workout.
            return CreateRepository(unitOfWork).GetWorkoutsByCustomerAndDateRange(customerId, from, to).Count();
        }
    }
}
