/*
 * Edits internal exercise pools: SetConfiguration fills the pool list with internal pools before
 * the base class applies the XML, and GetConfiguration saves the current pools as internal
 * exercise overrides before the base class builds its result.
 */
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout;

namespace EvmeVio.GUI.Workout.Configuration.InternalPool
{
	public partial class InternalPoolConfigControl : ExercisePoolEditor
	{

        public InternalPoolConfigControl()
		{
            InitializeComponent();
        }

        public override void SetConfiguration(string xml)
        {
            this.FillPoolList(ExercisePool.PoolTypes.Internal);
            base.SetConfiguration(xml);
        }

        public override string GetConfiguration()
        {
            WorkoutManager.Instance.Factory.SaveInternalExerciseOverrides(GetCurrentPools());
            return base.GetConfiguration();
        }
	}
}
