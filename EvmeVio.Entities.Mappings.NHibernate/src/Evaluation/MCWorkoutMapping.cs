/*
 * Maps workouts onto the Workout table with WorkoutId as the domain id column. The customer id and
 * ApiId each get an index, while CheckId has the same 40-character length but no index.
 */
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using EvmeVio.Entities.Evaluation;
using EvmeVio.Entities.Mappings.NHibernate;

namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
    public class MCWorkoutMapping : MCEntityMapping<MCWorkout>
    {
        public MCWorkoutMapping()
        {
            Table("Workout");
            
            Map(m => m.CustomerId).Length(40).Index("MCWorkout_CustomerId");
            Map(m => m.StartDate);
            Map(m => m.EndDate);
            Map(m => m.ApiId).Length(40).Index("MCWorkout_ApiId");
            Map(m => m.CheckId).Length(40);
            Map(m => m.Name).Length(250);
        }

        protected override string DomainIdColumnName
        {
            get { return "WorkoutId"; }
        }
    }
}
