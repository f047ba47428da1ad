/*
 * Configuration action for the "workout" category: it only supplies the category key, the
 * localized headline and its id to AbstractConfigurationAction.
 */
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Actions
{
    public class EditWorkoutConfigAction : AbstractConfigurationAction
    {
        protected override string Category
        {
            get { return "workout"; }
        }

        protected override string HeadlineText
        {
            get { return Common.Workout; }
        }

        public override string Id
        {
            get { return "EditWorkoutConfig"; }
        }

        public override IAction CreateInstance()
        {
            return new EditWorkoutConfigAction();
        }
    }
}
