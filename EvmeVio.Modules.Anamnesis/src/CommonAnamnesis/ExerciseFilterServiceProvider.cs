/*
 * Answers the broker's exercise filter service for all registered anamnesis modules. The
 * constructor publishes GetDirectExercisesFilter under the service key, and AddAnamnesisModule
 * adds the modules to ask. Each call merges every module's filtered exercises for the customer
 * into one list without duplicates, in first-seen order.
 */
#region

using System.Collections.Generic;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    public class ExerciseFilterServiceProvider
    {
        private List<Module> anamnesisModules;

        internal ExerciseFilterServiceProvider(IModuleBroker broker)
        {
            anamnesisModules = new List<Module>();
            // Modules added later are still asked, since the list is read on each call.
            broker.AddModuleService(Module.ExerciseFilterServer, new DirectFilterServiceHandler(GetDirectExercisesFilter));
        }

        internal List<string> GetDirectExercisesFilter(Customer customer)
        {
            List<string> result = new List<string>();

            foreach (Module module in anamnesisModules)
            {
                foreach(string filteredExercise in module.GetFilteredExercisesForCustomer(customer))
                {
                    if (!result.Contains(filteredExercise))
                    {
                        result.Add(filteredExercise);
                    }
                }
            }
            return result;
        }

        internal void AddAnamnesisModule(Module module)
        {
            anamnesisModules.Add(module);
        }
    }
}
