/*
 * Tree content for the headline element: a localized headline and description with the Headline
 * resource as thumbnail, laid out by AbstractCommonContent.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class HeadlineTextContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_HeadlineElementHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_HeadlineElementDescription; }
        }

        public override Image Image
        {
            get { return Resources.Headline; }
        }

        /// <summary>
        /// Returns a new Headline on every call, so each drag carries its own object.
        /// </summary>
        public override object CreateDragableData()
        {
            return new EvmeVio.Application.Workout.Exercises.Headline();
        }

        #endregion
    }
}
