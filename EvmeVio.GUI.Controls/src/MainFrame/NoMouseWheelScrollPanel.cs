/*
 * A Panel whose mouse-wheel scrolling and automatic scroll to the focused control can each be
 * turned off. Both flags default to false, so wheel scrolling stays off until DoMouseWheelScroll
 * is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.MainFrame {
	public class NoMouseWheelScrollPanel : Panel {
		public bool IgnoreScrollIntoView { get; set; }
		public bool DoMouseWheelScroll { get; set; }

		protected override void OnMouseWheel(MouseEventArgs e) {
			if (DoMouseWheelScroll) {
				base.OnMouseWheel(e);
			}
		}

		protected override Point ScrollToControl(Control activeControl) {
			if (IgnoreScrollIntoView) {
				return this.DisplayRectangle.Location;
			}
			return base.ScrollToControl(activeControl);
		}
	}
}
