/*
 * Tree content that offers a TrainingszieleTextHolder for dragging, shown with the localized
 * goals-element texts and the Trainingsziele thumbnail.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class TrainingszieleContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_GoalsElementHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_GoalsElementDescription; }
        }

        public override Image Image
        {
            get { return Resources.Trainingsziele; }
        }

        /// <summary>
        /// A fresh holder is created on every call, so separate drops never share one instance.
        /// </summary>
        public override object CreateDragableData()
        {
            return new EvmeVio.Application.Workout.Params.TrainingszieleTextHolder();
        }

        #endregion
    }
}
