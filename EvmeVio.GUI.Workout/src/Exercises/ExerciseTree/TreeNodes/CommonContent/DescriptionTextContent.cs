/*
 * Tree content for the text element: a localized headline and description with the TextBox
 * resource as thumbnail, laid out by AbstractCommonContent.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class DescriptionTextContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_TextElementHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_TextElementDescription; }
        }

        public override Image Image
        {
            get { return Resources.TextBox; }
        }

        /// <summary>
        /// Returns a new DescriptionText on every call, so each drag carries its own object.
        /// </summary>
        public override object CreateDragableData()
        {
            return new EvmeVio.Application.Workout.Exercises.DescriptionText();
        }

        #endregion
    }
}
