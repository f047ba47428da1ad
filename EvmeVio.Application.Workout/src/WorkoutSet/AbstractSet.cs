/*
 * Describes one workout set by its configuration id, display colours, icon id and exercise count.
 * The base class looks up its display name from the "workout" system dictionary under "sets." plus
 * the config id. ConfigurableSet adds a starting exercise count, and EmptySet is a transparent
 * placeholder with no icon.
 */
using System.Drawing;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Workout.WorkoutSet
{
    public class AbstractSet
    {
        private readonly string _name;
        private readonly string _configId = "";
        private Color _color = Color.Chartreuse;
        private Color _foreColor = Color.Black;

        /// <summary>
        /// Name stays null when no GlobalizationManager instance exists, since the lookup is
        /// skipped.
        /// </summary>
        public AbstractSet(string configId, Color col, Color forecol,string iconId)
        {
            _configId = configId;
            if (GlobalizationManager.Instance != null)
            {
                _name = GlobalizationManager.Instance.GetString("workout", DictionaryType.System,
                                                                "sets." + configId);
            }
            _foreColor = forecol;
            _color = col;
            IconId = iconId;
        }

        #region Properties

        public string ConfigId
        {
            get { return _configId; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Stays 0 unless set; FromBlock writes this value into the SetCount pairs.
        /// </summary>
        public int ExerciseCount { get; set; }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public string IconId { get; set; }

        #endregion
    }

    public class ConfigurableSet : AbstractSet
    {
        public ConfigurableSet(string configId, Color col, Color foreCol, string iconId, int exerciseCount)
            : base(configId, col,foreCol, iconId)
        {
            ExerciseCount = exerciseCount;
        }
    }

    /// <summary>
    /// Transparent background, black text, null icon and an ExerciseCount of 0; the Block
    /// constructor fills its set list with these.
    /// </summary>
    public class EmptySet : AbstractSet
    {
        public EmptySet(string configId)
            : base(configId, Color.Transparent, Color.Black, null)
        {
            
        }
    }
}
