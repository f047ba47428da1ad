/*
 * Tree content for the sub-headline element: a localized headline and description with the
 * SubHeadline resource as thumbnail, laid out by AbstractCommonContent.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class SubHeadlineTextContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_SubHeadlineElementHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_SubHEadlineElementDescription; }
        }

        public override Image Image
        {
            get { return Resources.SubHeadline; }
        }

        /// <summary>
        /// Returns a new SubHeadline on every call, so each drag carries its own object.
        /// </summary>
        public override object CreateDragableData()
        {
            return new EvmeVio.Application.Workout.Exercises.SubHeadline();
        }

        #endregion
    }
}
