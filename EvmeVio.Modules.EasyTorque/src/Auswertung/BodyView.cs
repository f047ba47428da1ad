/*
 * Colours the muscle regions of a body view with a module's measured scale values. Each side's
 * alpha map image from the Module is merged in a colour chosen by GetColor. SetMuscleValues merges
 * into the live BodyViewController, and SetMusclePrintValues merges into a separate BodyViewData
 * used for printing. ModuleActivated only switches the live controller to the module's overlay
 * type. The right side is skipped for single-sided modules, and a side whose alpha map is null is
 * not merged.
 */
using System;
using System.Drawing;

using EvmeVio.Modules.EasyTorque;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public static class BodyView
    {
        #region EventHandler

        #region ModuleActivated

        /// <summary>
        /// Does nothing unless both the summary controller and the body view controller exist, so
        /// activating the module before that UI exists has no effect.
        /// </summary>
        internal static void ModuleActivated(Module module)
        {
            if (EvmeVioUI.Instance.SummaryController != null
                &&
                BodyViewController.Instance != null)
            {
                BodyViewController.Instance.SetBodyViewType(module.GetAlphaOverlayType());
            }
        }
        #endregion

        #region SetMusclePrintValues

        /// <summary>
        /// Fills a print-side BodyViewData instead of the live controller, so it does not depend on
        /// EvmeVioUI being present. A null data does nothing.
        /// </summary>
        internal static void SetMusclePrintValues(Module module,
                                                  int left,
                                                  int right,
                                                  BodyViewData data)
        {
            if (data != null)
            {
                Image iLeft = module.GetAlphaMapLeft();
                if (iLeft != null)
                {
                    Color cLeft = GetColor(left);
                    data.MergeMap(iLeft, cLeft,
                                          module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
                }

                // A single-sided module has no right map to merge, so the right value is ignored.
                if (!module.SingleSided)
                {
                    Image iRight = module.GetAlphaMapRight();
                    if (iRight != null)
                    {
                        Color cRight = GetColor(right);
                        data.MergeMap(iRight, cRight,
                                              module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
                    }
                }
            }
        }

        #endregion

        #region SetMuscleValues

        internal static void SetMuscleValues(Module module,
                                             int left,
                                             int right)
        {
            // Without a summary controller nothing is merged; the body view controller is checked
            // separately before each merge, since it can be absent while the summary controller
            // exists.
            if (EvmeVioUI.Instance.SummaryController != null)
            {
                Image iLeft = module.GetAlphaMapLeft();
                if (iLeft != null)
                {
                    Color cLeft = GetColor(left);
                    if (BodyViewController.Instance != null)
                    {
                        BodyViewController.Instance.MergeMap(iLeft, cLeft,
                                                             module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
                    }
                }

                if (!module.SingleSided)
                {
                    Image iRight = module.GetAlphaMapRight();
                    if (iRight != null)
                    {
                        Color cRight = GetColor(right);
                        if (BodyViewController.Instance != null)
                        {
                            BodyViewController.Instance.MergeMap(iRight, cRight,
                                                                 module.GetAlphaOverlayType(), module.GetAlphaLayerIndex(), false);
                        }
                    }
                }
            }
        }

        #endregion

        #region GetColor

        /// <summary>
        /// Maps a scale value from EasyTorqueCalculator.GetScaleValue to a colour running from dark
        /// red at 0 to dark green at 5; for example 75 percent gives scale 3 and so yellow. The
        /// value -1, which GetScaleValue returns for zero or less, and any value outside 0 to 5
        /// both give transparent.
        /// </summary>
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
                    return GUITools.GetColor(EvmeVioColors.ScaleOrange);
                case 3:
                    return GUITools.GetColor(EvmeVioColors.ScaleYellow);
                case 4:
                    return GUITools.GetColor(EvmeVioColors.ScaleGreen);
                case 5:
                    return GUITools.GetColor(EvmeVioColors.ScaleDarkGreen);
                default:
                    return System.Drawing.Color.Transparent;
            }
        }

        #endregion

        #endregion
    }
}
