/*
 * Colors body-view overlays from a module's left and right values. SetMusclePrintValues merges
 * into a given BodyViewData for printing. SetMuscleValues merges into the live BodyViewController
 * when a summary controller exists. Both handle the left map first and stop before the right side
 * for single-sided modules. Neither reads the locked flags.
 */
using EvmeVio.GUI.Controls;
using System.Drawing;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.MuscleChecks.Summary
{
    public class BodyView
    {
        /// <summary>
        /// Switches the overlay type only when both the summary controller and the body view
        /// controller exist; otherwise nothing happens.
        /// </summary>
        public static void ModuleActivated(IBodyViewModule module)
        {
            if (EvmeVioUI.Instance.SummaryController != null && BodyViewController.Instance != null)
            {
                BodyViewController.Instance.SetBodyViewType(module.GetAlphaOverlayType());
            }
        }

        /// <summary>
        /// Skips any side whose map is null or whose value maps to Color.Transparent, so that side
        /// is left unchanged in data.
        /// </summary>
        public static void SetMusclePrintValues(
           IBodyViewModule module,
           int left, bool lockedLeft, int right, bool lockedRight,
           BodyViewData data)
        {
            if (data == null)
                return;

            Color color;
            Image map = null;


            map = module.GetAlphaMapLeft();

            if (map != null)
            {
                color = module.GetColor(left);

                if (color != Color.Transparent)
                {
                    data.MergeMap(map, color, module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
                }
            }


            // Single-sided modules have only a left map, so processing ends here.
            if (module.SingleSided)
                return;

            map = module.GetAlphaMapRight();

            if (map == null)
                return;

            color = module.GetColor(right);

            if (color == Color.Transparent)
                return;

            data.MergeMap(map, color, module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
        }

        /// <summary>
        /// Unlike the print variant, this merges the color even when it is Transparent. It also
        /// checks the body view controller separately for each side.
        /// </summary>
        public static void SetMuscleValues(IBodyViewModule module, int left, bool lockedLeft, int right, bool lockedRight)
        {
            if (EvmeVioUI.Instance.SummaryController == null)
                return;

            Color color;
            Image map = null;

                        
            map = module.GetAlphaMapLeft();

            if (map != null)
            {
                color = module.GetColor(left);

                if (BodyViewController.Instance != null)
                {
                    BodyViewController.Instance.MergeMap(map, color, module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
                }
            }
                        

            if (module.SingleSided)
                return;

            map = module.GetAlphaMapRight();

            if (map == null)
                return;

            color = module.GetColor(right);


            if ( BodyViewController.Instance != null)
            {
                BodyViewController.Instance.MergeMap(map, color, module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
            }
        }
    }
}
