/*
 * Describes the "workout" application configuration section and turns its XML into an object.
 * WorkoutConfigurationSectionHandler is the .NET configuration handler for that section. It feeds
 * the section node to an XmlSerializer for WorkoutConfiguration, and if reading fails it falls
 * back to a freshly constructed default object. WorkoutConfiguration holds path templates, type
 * names of configuration controls and three lists of WorkoutSetConfiguration entries, each of
 * which resolves its display name through the globalization manager. Every field has an
 * initializer, so elements missing from the XML keep those values.
 */
using System;
using System.Configuration;
using System.Text;
using System.Xml.Serialization;
using log4net;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout;

namespace EvmeVio.Application.Workout
{
    /// <summary>
    /// Field initializers act as the defaults: XmlSerializer builds the object with the
    /// parameterless constructor and overwrites only the members whose elements appear, and
    /// CreateDefaultConfiguration returns these values unchanged. The path strings keep their
    /// $-prefixed tokens exactly as written; nothing here expands them.
    /// </summary>
    [XmlRoot("workout")]
    public class WorkoutConfiguration
    {
        [XmlElement("attributeSetsConfigControl")]
        public string AttributeSetsConfigControl = "EvmeVio.GUI.Workout.Configuration.AttributeSets.AttributeSetConfigControl, EvmeVio.GUI.Workout";

        [XmlElement("configPath")]
        public string ConfigPath = @"$INTERNAL_CONFIG_PATH\workout\$LANGUAGE";

        [XmlElement("exerciseImagePath")]
        public string ExerciseImagePath = @"$INTERNAL_CONFIG_PATH\workout";

        [XmlElement("exercisePath")]
        public string ExercisePath = @"$INTERNAL_CONFIG_PATH\workout\$LANGUAGE";

        [XmlElement("importedUserPoolImagePath")]
        public string ImportedUserPoolImagePath = @"$INTERNAL_CONFIG_PATH\userpool\images";

        [XmlElement("importedUserPoolPath")]
        public string ImportedUserPoolPath = @"$INTERNAL_CONFIG_PATH\userpool";

        [XmlElement("internalExerciseOverrideFile")]
        public string InternalExerciseOverrideFile = @"$INTERNAL_CONFIG_PATH\workout\system\exerciseOverrides.xml";

        [XmlElement("internalPoolConfiguration")]
        public string InternalPoolConfigControl = "EvmeVio.GUI.Workout.Configuration.InternalPool.InternalPoolConfigControl, EvmeVio.GUI.Workout";

        [XmlElement("internalVideoPath")]
        public string InternalVideoPath;

        [XmlElement("internalVideoUrlPrefix")]
        public string InternalYoutubeUrlPrefix;

        [XmlElement("internalVimeoUrlPrefix")]
        public string InternalVimeoUrlPrefix;

        [XmlElement("maxExerciseLimit")]
        public int MaxExerciseLimit = -1;

        [XmlElement("readAttributeSetsConfiguration")]
        public bool ReaderAttributeSetsConfiguration = true;

        [XmlElement("templatePath")]
        public string TemplatePath = @"$INTERNAL_CONFIG_PATH\workout\templates";

        [XmlElement("userExerciseOverrideFile")]
        public string UserExerciseOverrideFile = @"$COMMON_USER_CONFIG_PATH\userpool\system\exerciseOverrides.xml";

        [XmlElement("userPoolConfiguration")]
        public string UserPoolConfigControl = "EvmeVio.GUI.Workout.Configuration.UserPool.UserPoolsView, EvmeVio.GUI.Workout";

        [XmlElement("userPoolImagePath")]
        public string UserPoolImagePath = @"$COMMON_USER_CONFIG_PATH\userpool\images";

        [XmlElement("userPoolPath")]
        public string UserPoolPath = @"$COMMON_USER_CONFIG_PATH\userpool\$LANGUAGE";

        /// <summary>
        /// The three set lists start as empty arrays, so when the XML omits one,
        /// WorkoutManager.GetSetConfiguration can still enumerate it. That lookup searches classic,
        /// then functional, then other sets and returns the first entry whose Id matches.
        /// </summary>
        [XmlArray("classic-sets")]
        [XmlArrayItem("set")]
        public WorkoutSetConfiguration[] WorkoutClassicSets = new WorkoutSetConfiguration[0];

        [XmlArray("functional-sets")]
        [XmlArrayItem("set")]
        public WorkoutSetConfiguration[] WorkoutFunctionalSets = new WorkoutSetConfiguration[0];

        [XmlArray("other-sets")]
        [XmlArrayItem("set")]
        public WorkoutSetConfiguration[] WorkoutOtherSets = new WorkoutSetConfiguration[0];

        [XmlElement("workoutTemplateConfigControl")]
        public string WorkoutTemplateConfigControl = "EvmeVio.GUI.Workout.Configuration.WorkoutTemplateEditView, EvmeVio.GUI.Workout";
        [XmlElement("workoutPeriodTemplateConfigControl")]
        public string WorkoutPeriodTemplateConfigControl = "EvmeVio.GUI.Workout.Configuration.WorkoutPeriodTemplateConfigControl, EvmeVio.GUI.Workout";
        /// <summary>
        /// Returns its argument untouched, including null; no structure is checked or repaired.
        /// </summary>
        internal static WorkoutConfiguration CheckWorkoutConfigurationStructure(WorkoutConfiguration workoutConfiguration)
        {
            return workoutConfiguration;
        }

        public static WorkoutConfiguration CreateDefaultConfiguration()
        {
            return new WorkoutConfiguration();
        }
    }

    /// <summary>
    /// One entry of a set list, read from the attributes of a set element; Id ties it to its
    /// localized name and to WorkoutManager.GetSetConfiguration lookups.
    /// </summary>
    public class WorkoutSetConfiguration
    {
        [XmlAttribute("color")]
        public string Color = "#ffffffff";

        [XmlAttribute("configFile")]
        public string ConfigFile = "empty.xml";

        [XmlAttribute("forecolor")]
        public string ForeColor = "#00000000";

        [XmlAttribute("icon")]
        public string IconName { get; set; }

        [XmlAttribute("iconId")]
        public int IconId = -1;

        [XmlAttribute("id")]
        public string Id = "";

        [XmlAttribute("userDefined")]
        public bool UserDefined { get; set; }

        [XmlAttribute("exerciseCategoryFilter")]
        public string ExerciseCategoryFilter { get; set; }

        [XmlAttribute("versionFilter")]
        public string VersionFilter { get; set; }

        /// <summary>
        /// Looks the name up in the "workout" system dictionary under "sets." plus Id, so Id "abc"
        /// asks for key "sets.abc"; without a GlobalizationManager instance it yields an empty
        /// string.
        /// </summary>
        public string GetSetName()
        {
            if (GlobalizationManager.Instance != null)
                return GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "sets." + Id);
            return "";
        }

        /// <summary>
        /// Lets lists and combo boxes show the localized set name instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return GetSetName();
        }
    }

    public class WorkoutConfigurationSectionHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// Built once and shared by every Create call.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof (WorkoutConfiguration));

        private static readonly ILog _logger = LogManager.GetLogger(typeof (WorkoutConfigurationSectionHandler));

        #region IConfigurationSectionHandler Members

        /// <summary>
        /// Deserializes the raw section node through an XmlNodeReader; parent and configContext are
        /// ignored. Any exception, such as malformed XML or a value that cannot convert to int or
        /// bool, is logged as a warning and replaced by the default configuration, so callers get
        /// an object instead of an exception.
        /// </summary>
        public object Create(object parent, object configContext, System.Xml.XmlNode section)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Reading WorkoutConfiguration...");
            }

            try
            {
                return _serializer.Deserialize(new System.Xml.XmlNodeReader(section));
            }
            catch (Exception ex)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("Reading WorkoutConfiguration has failed. Using default configuration.\nCause: " +
                                 ex);
                }

                return WorkoutConfiguration.CreateDefaultConfiguration();
            }
        }

        #endregion
    }
}
