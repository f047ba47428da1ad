/*
 * Tree content that offers a TrainingspulseTextHolder for dragging, with its localized texts and
 * the Trainingspulse resource as thumbnail, drawn by AbstractCommonContent.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class TrainingspulseContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_TrainingPulse; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_TrainingPulseElementDescription; }
        }

        public override Image Image
        {
            get { return Resources.Trainingspulse; }
        }

        /// <summary>
        /// A fresh holder is created on every call, so separate drops never share one instance.
        /// </summary>
        public override object CreateDragableData()
        {
            return new EvmeVio.Application.Workout.Params.TrainingspulseTextHolder();
        }

        #endregion
    }
}
