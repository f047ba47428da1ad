/*
 * A UserControl base for visual-finding panels that maps an int value to an image overlay and
 * paints it onto the body view's Power, Flex and FMS layers in the EvmeVio blue. Subclasses supply
 * the overlay through GetOverlay and the summary through SetSummaryData. ValueChanged works on the
 * shared BodyViewController and remembers the overlay it applied in _lastOverlay, so that overlay
 * can be merged back with Color.Transparent and false before the next one goes on. MergeMap
 * applies an overlay to a caller-supplied BodyViewData and keeps no such record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.VisualFindings.Main
{
    public partial class GUIBase : UserControl
    {
        public GUIBase()
        {
            InitializeComponent();
        }



        public event EventHandler FocusGot;
        /// <summary>
        /// Raises FocusGot with this control as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        protected void OnGotFocus()
        {
            if (FocusGot != null)
                FocusGot(this, new EventArgs());
        }

        /// <summary>
        /// Does nothing when GetOverlay returns null, and leaves _lastOverlay untouched.
        /// </summary>
        protected void MergeMap(int value, BodyViewData data)
        {
            Image overlay = GetOverlay(value);
            if (overlay != null)
            {
                Color color = GUITools.GetColor(EvmeVioColors.EvmeVioBlue);
                data.MergeMap(overlay, color, BodyViewData.OverlayType.Power, 3, true);
                data.MergeMap(overlay, color, BodyViewData.OverlayType.Flex, 3, true);
                data.MergeMap(overlay, color, BodyViewData.OverlayType.FMS, 3, true);
            }
        }

        /// <summary>
        /// Overlay that ValueChanged last merged into BodyViewController.Instance, or null when
        /// none is applied.
        /// </summary>
        private Image _lastOverlay = null;
        /// <summary>
        /// Acts only when both a summary controller and a body view controller exist; otherwise
        /// neither the overlay nor the summary is updated.
        /// </summary>
        protected void ValueChanged(int value)
        {
            if (EvmeVioUI.Instance.SummaryController != null)
            {
                Image overlay = GetOverlay(value);

                if (BodyViewController.Instance != null)
                {
                    // The previous overlay is merged on all three layers with Color.Transparent
                    // and false, then forgotten, before the new overlay is applied.
                    if (_lastOverlay != null)
                    {
                        BodyViewController.Instance.MergeMap(_lastOverlay, Color.Transparent, BodyViewData.OverlayType.Power, 3, false);
                        BodyViewController.Instance.MergeMap(_lastOverlay, Color.Transparent, BodyViewData.OverlayType.Flex, 3, false);
                        BodyViewController.Instance.MergeMap(_lastOverlay, Color.Transparent, BodyViewData.OverlayType.FMS, 3, false);
                        _lastOverlay = null;
                    }
                    if (overlay != null)
                    {
                        Color color = GUITools.GetColor(EvmeVioColors.EvmeVioBlue);
                        BodyViewController.Instance.MergeMap(overlay, color, BodyViewData.OverlayType.Power, 3, true);
                        BodyViewController.Instance.MergeMap(overlay, color, BodyViewData.OverlayType.Flex, 3, true);
                        BodyViewController.Instance.MergeMap(overlay, color, BodyViewData.OverlayType.FMS, 3, true);
                        _lastOverlay = overlay;
                    }
                    // Called even when the new value has no overlay.
                    SetSummaryData(BodyViewController.Instance, value);
                }
            }
        }

        /// <summary>
        /// Returns null by default, so ValueChanged and MergeMap paint nothing unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual Image GetOverlay(int value)
        {
            return null;
        }

        /// <summary>
        /// The base class returns false and leaves data unchanged.
        /// </summary>
        public virtual bool SetBodyViewPrintData(ModuleDataSet dataset, BodyViewData data)
        {
            return false;
        }

        protected virtual void SetSummaryData(BodyViewController controller, int value)
        {
        }
    }
}
