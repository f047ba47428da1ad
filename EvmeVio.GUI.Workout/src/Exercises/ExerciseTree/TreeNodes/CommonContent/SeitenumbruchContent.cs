/*
 * Tree content whose drag data is a SeitenumbruchTextHolder, shown with the localized page-break
 * element headline and description. The shared layout in AbstractCommonContent draws it like the
 * other common elements.
 */
using System.Drawing;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes.CommonContent
{
    public class SeitenumbruchContent : AbstractCommonContent
    {
        #region ICommonDragableTreeNodeContent Members

        public override string Headline
        {
            get { return Localization.Application.Workout_PageBreakElementHeadline; }
        }

        public override string Description
        {
            get { return Localization.Application.Workout_PageBreakElementDescription; }
        }

        public override Image Image
        {
            // This resource is the thumbnail; Draw copies only its top-left 50x50 pixels.
            get { return Resources.Seitenumbruch; }
        }

        /// <summary>
        /// Create the dragable data.
        /// </summary>
        /// <returns>the new page break</returns>
        public override object CreateDragableData()
        {
            return new SeitenumbruchTextHolder();
        }

        #endregion
    }
}
