/*
 * Repository for MCWorkout entities that adds a query for one customer's workouts created within a
 * whole-day date range.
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

    public class MCWorkoutRepository : MCRepository<MCWorkout>, IMCWorkoutRepository, IMCEntityRepository<MCWorkout>
    {
        #region MCWorkoutRepository
        public MCWorkoutRepository(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
        #endregion

        /// <summary>
        /// Matches CustomerId exactly and Created from midnight of from up to, but not including,
        /// the midnight after to, so from and to on the same day return that whole day.
        /// </summary>
        public IEnumerable<MCWorkout> GetWorkoutsByCustomerAndDateRange(string customerId, DateTime from, DateTime to)
        {
            return CurrentSession.Query<MCWorkout>()
                .Where(workout => workout.CustomerId == customerId && workout.Created >= from.Date && workout.Created < to.AddDays(1).Date);
        }
    }
}
