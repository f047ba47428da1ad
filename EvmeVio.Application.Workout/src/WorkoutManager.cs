using System;
using System.Linq;
using System.Configuration;
using System.Drawing;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Feedback;
using EvmeVio.Application.Workout.Params;
using EvmeVio.Application.Workout.Reminder;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout
{
    /// <summary>
    /// Main class of Workout module.
    /// This class holds all global objects and should be the enty point for all workout specific operations.
    /// </summary>
    public class WorkoutManager
    {

        /// <summary>
        /// static reference to the loaded configuration object
        /// </summary>
        private static WorkoutConfiguration _config;



        /// <summary>
        /// Sources from where the workout screen can be started
        /// </summary>
        public enum WorkoutSources
        {
            /// <summary>
            /// From creating a new workout
            /// </summary>
            NewWorkout = 0,
            /// <summary>
            /// From editing a workout
            /// </summary>
            EditWorkout = 1,
            /// <summary>
            /// From creating a workout based on a template
            /// </summary>
            Template = 2,
            /// <summary>
            /// Other source
            /// </summary>
            Other = 3,
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callback">Reference to the initialisation callback object.</param>
        public WorkoutManager(IInitCallback callback)
        {
            // The section is read here and the static field is overwritten, so later Configuration
            // reads return this instance.
            _config = WorkoutConfiguration.CheckWorkoutConfigurationStructure(System.Configuration.ConfigurationManager.GetSection("workout") as WorkoutConfiguration);
            // Factory and AttributeTemplates must exist before registration, since their
            // configurations are registered next.
            Factory = new ExerciseFactory(_config);
            TrainingFeedback= new TrainingFeedbackService();
            AttributeTemplates=new ExerciseAttributeTemplateManager(_config);
            // All screens share the "workout" group; the registration order is the order they are
            // passed to the application configuration.
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("workout", Factory.InternalConfiguration);
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("workout", Factory.UserConfiguration);
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("workout", AttributeTemplates.Configuration);
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("workout", new WorkoutTemplateConfigurationHandler());
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("workout", new WorkoutPeriodConfigurationHandler());
            EvmeVioApplication.Instance.Configuration.RegisterConfigurableElement("workout", new WorkoutCategoryConfigurationHandler());
           
            EvmeVioApplication.Instance.Reminder.RegisterReminderProvider(new WorkoutReminderProvider());
            EvmeVioApplication.Instance.Reminder.RegisterCustomerHistoryProvider(new WorkoutHistoryProvider());
        }

        /// <summary>
        /// Currently loaded workout session.
        /// </summary>
        public Workout CurrentWorkout { get; set; }

        /// <summary>
        /// Customer where the current workout belongs to.
        /// </summary>
        public Customer CurrentCustomer { get; set; }

        /// <summary>
        /// Singleton instance of WorkoutManager.
        /// </summary>
        public static WorkoutManager Instance { get; private set; }

        /// <summary>
        /// Reference to the ExerciseFactory object.
        /// </summary>
        public ExerciseFactory Factory { get; }

        public ExerciseAttributeTemplateManager AttributeTemplates { get; }

        /// <summary>
        /// Object for generating training feedback.
        /// </summary>
        public ITrainingFeedback TrainingFeedback { get; }

        /// <summary>
        /// Initialises the WorkoutManager singleton.
        /// </summary>
        /// <param name="callback">Callback object for displaying initialization progress.</param>
        public static void Create(IInitCallback callback)
        {
            // Instance is only set after the constructor finishes; code running inside the
            // constructor must use the static Configuration, not Instance.
            callback.SetText(Localization.Application.WorkoutManager_InitMessage);
            Instance = new WorkoutManager(callback);
            callback.SetProgress(100);
        }


        /// <summary>
        /// gets the loaded WorkoutConfiguration section
        /// </summary>
        public static WorkoutConfiguration Configuration
        {
            // Lazily reads the section when Configuration is accessed before the manager is
            // constructed, as the handler constructors do.
            get { return _config ?? (_config = WorkoutConfiguration.CheckWorkoutConfigurationStructure(System.Configuration.ConfigurationManager.GetSection("workout") as WorkoutConfiguration)); }
        }

        /// <summary>
        /// The currently loaded workout source
        /// </summary>
        public WorkoutSources CurrentWorkoutSource { get; set; }
        

        /// <summary>
        /// Gets the set configuration based on the ID
        /// </summary>
        /// <param name="id">a workout set id</param>
        /// <returns>the associated set configuration</returns>
        public WorkoutSetConfiguration GetSetConfiguration(string id)
        {
            // Lookup order is classic, functional, other; the first set with a matching Id wins,
            // and null entries are skipped.
            foreach (WorkoutSetConfiguration varConfig in from config in _config.WorkoutClassicSets where config != null && config.Id == id select config)
            {
                return varConfig;
            }
            foreach (WorkoutSetConfiguration varConfig in from config in _config.WorkoutFunctionalSets where config != null && config.Id == id select config)
            {
                return varConfig;
            }
            foreach (WorkoutSetConfiguration varConfig in from config in _config.WorkoutOtherSets where config != null && config.Id == id select config)
            {
                return varConfig;
            }
            // if not found return default
            return new WorkoutSetConfiguration {Color = "808080", Id = id};
        }

        public int CurrentWorkoutStyle { get; set; }
    }

    /// <summary>
    /// Settings page for period templates; the control is created once in the constructor and the
    /// same instance is returned on every CreateControl call.
    /// </summary>
    public class WorkoutPeriodConfigurationHandler : IUserConfigurable
    {
        private readonly UserConfigurationControl _control;
        internal WorkoutPeriodConfigurationHandler()
        {
            // Type.GetType returns null for an unresolvable name; the shown code passes that
            // result straight to TryCreateInstance.
            var type = Type.GetType(WorkoutManager.Configuration.WorkoutPeriodTemplateConfigControl);
            // The "as" cast yields null when the created object is not a UserConfigurationControl.
            _control = type.TryCreateInstance() as UserConfigurationControl;
        }

        #region Implementation of IUserConfigurable

        public UserConfigurationControl CreateControl()
        {
            return _control;
        }

        /// <summary>
        /// No action is taken on refresh; the control handles its own data.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
            
        }

        public string DisplayName
        {
            get { return Localization.Application.UserConfig_WorkoutPeriodTemplatesHeadline; }
        }

        public string Id
        {
            get { return "workoutperiodtemplateconfiguration"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
