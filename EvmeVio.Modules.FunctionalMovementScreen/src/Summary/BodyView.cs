/*
 * Links FMS modules to the body view: it switches the live view's overlay type when a module is
 * activated, merges maps straight into the live controller, and colours a module's alpha map by
 * score for print data. Scores 0 to 3 map from dark red to green, and -1 or any other value is
 * transparent.
 */
using System.Drawing;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.FunctionalMovementScreen.Summary
{
    public class BodyView
    {
        internal static void ModuleActivated(FMSModule module)
        {
            // Does nothing unless both the summary controller and the body view controller exist;
            // a null module is ignored as well.
            if (EvmeVioUI.Instance.SummaryController != null && BodyViewController.Instance != null)
            {
                if (module == null)
                {
                    return;
                }

                BodyViewController.Instance.SetBodyViewType(module.GetAlphaOverlayType());
            }
        }

        internal static void DirectMapping(Image map, Color color, BodyViewData.OverlayType overlayType, int layerIndex, bool globalEffect)
        {
            if (BodyViewController.Instance != null)
            {
                BodyViewController.Instance.MergeMap(map, color, overlayType, layerIndex, globalEffect);
            }
        }

        internal static void SetPoints(FMSModule module, int value)
        {
        }

        /// <summary>
        /// Merges into the BodyViewData it is given rather than the live controller, with
        /// globalEffect false; a module without an alpha map adds nothing.
        /// </summary>
        internal static void SetPrintPoints(FMSModule module, int value, BodyViewData data)
        {
            if(data == null)
            {
                // can happen with sample data
                return;
            }

            Image map = module.GetAlphaMap();
            if (map != null)
            {
                Color color = GetColor(value);

                data.MergeMap(map, color, module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
            }
        }

        private static Color GetColor(int value)
        {
            switch (value)
            {
                case -1:
                    return Color.Transparent;
                case 0:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkRed);
                case 1:
                    return GUITools.GetColor(EvmeVioColors.ScaleRed);
                case 2:
                    return GUITools.GetColor(EvmeVioColors.ScaleYellow);
                case 3:
                    return GUITools.GetColor(EvmeVioColors.ScaleGreen);
                default:
                    return Color.Transparent;
            }
        }
    }
}
