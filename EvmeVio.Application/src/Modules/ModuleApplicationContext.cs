/*
 * Bundle of the services handed to modules: module, data, resource, print-process, workout and
 * input-process access, plus the studio, the configuration path and the reminder. Only code in
 * this assembly can create it. Every field is readonly, so the set cannot change after
 * construction. Each property returns exactly the reference that was passed in, and nothing is
 * checked for null, so a null argument shows up later as a null property. The type adds no
 * behaviour of its own; what each service does depends on the implementation passed in.
 */
using System;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;

namespace EvmeVio.Application.Modules
{
    public class ModuleApplicationContext
    {
        private readonly IModuleAccess m_ModuleAccess;
        private readonly IModuleDataAccess m_DataAccess;
        private readonly IModuleRessourceAccess m_ModuleRessourceAccess;
        private readonly IModuleInputProcessAccess m_InputProcessAccess;
        private readonly IModulePrintProcessAccess m_ModulePrintAccess;
        private readonly IModuleWorkoutAccess m_ModuleWorkoutAccess;
        private readonly Studio _studio;
        private readonly String m_configPath;
        private readonly IReminder m_reminder;

        /// <summary>
        /// The parameter order differs from the field and property order: print access comes before
        /// workout access, and input-process access comes after both. Swapping arguments of the
        /// same interface type would not compile, but a maintainer adding a parameter should keep
        /// this order in mind.
        /// </summary>
        internal ModuleApplicationContext(IModuleAccess moduleAccess, 
                                        IModuleDataAccess dataAccess, 
                                        IModuleRessourceAccess ressourceAccess, 
                                        IModulePrintProcessAccess printAccess, 
                                        IModuleWorkoutAccess workoutAccess, 
                                        IModuleInputProcessAccess inputprocessAccess, 
                                        Studio studio,
                                        String configPath,
                                        IReminder reminder)
        {
            this.m_DataAccess = dataAccess;
            this.m_ModuleAccess = moduleAccess;
            this.m_ModuleRessourceAccess = ressourceAccess;
            this.m_ModulePrintAccess = printAccess;
            this.m_ModuleWorkoutAccess = workoutAccess;
            this.m_InputProcessAccess = inputprocessAccess;
            this._studio = studio;
            this.m_configPath = configPath;
            this.m_reminder = reminder;
        }

        public IModuleDataAccess DataAccess
        {
            get { return m_DataAccess; }
        }

        public IModuleAccess ModuleAccess
        {
            get { return m_ModuleAccess; }
        }

        public IModuleRessourceAccess RessourceAccess
        {
            get { return m_ModuleRessourceAccess; }
        }

        public IModulePrintProcessAccess PrintProcessAccess
        {
            get { return m_ModulePrintAccess; }
        }

        public IModuleWorkoutAccess WorkoutAccess
        {
            get { return m_ModuleWorkoutAccess; }
        }

        public IModuleInputProcessAccess InputProcessAccess
        {
            get { return m_InputProcessAccess; }
        }

        public Studio Studio
        {
            get { return _studio; }
        }

        public String ConfigPath
        {
            get { return m_configPath; }
        }

        public IReminder Reminder
        {
            get { return m_reminder; }
        }
    }
}
