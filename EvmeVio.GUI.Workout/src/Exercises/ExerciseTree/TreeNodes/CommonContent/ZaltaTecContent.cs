/*
 * Tree content that offers a ZaltaTecTextHolder for dragging, shown with its localized headline
 * and description and the ZaltaTec resource as thumbnail.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class ZaltaTecContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_ZaltaTecElementHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_ZaltaTecElementDescription; }
        }

        public override Image Image
        {
            get { return Resources.ZaltaTec; }
        }

        /// <summary>
        /// A fresh holder is created on every call, so separate drops never share one instance.
        /// </summary>
        public override object CreateDragableData()
        {
            return
                new EvmeVio.Application.Workout.Params.ZaltaTecTextHolder();
        }

        #endregion
    }
}
