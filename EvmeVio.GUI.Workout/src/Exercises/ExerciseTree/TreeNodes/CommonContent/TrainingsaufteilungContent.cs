/*
 * Tree content that offers a TrainingsaufteilungTextHolder for dragging, with its localized
 * headline and description and the Trainingsaufteilung resource as thumbnail.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class TrainingsaufteilungContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_TrainingsaufteilungHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_TrainingsaufteilungDescription; }
        }

        public override Image Image
        {
            get { return Resources.Trainingsaufteilung; }
        }

        /// <summary>
        /// A fresh holder is created on every call, so separate drops never share one instance.
        /// </summary>
        public override object CreateDragableData()
        {
            return new EvmeVio.Application.Workout.Params.TrainingsaufteilungTextHolder();
        }

        #endregion
    }
}
