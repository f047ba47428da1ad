/*
 * A custom-painted header strip that draws three optional images in a fixed order. A background is
 * tiled across the full width, then a logo is pinned top-right, then a banner is drawn top-left
 * last, so the banner overlaps the others where they meet. Each image setter triggers a repaint,
 * and so does resizing, since the tiling and the logo position depend on Width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.MainFrame {
	public partial class HeaderLabel : Control {
		private Image _backgroundImage;
		private Image _banner;
		private Image _logo;

		public HeaderLabel() {
			InitializeComponent();
			// Double buffering with all painting in WM_PAINT, plus the empty OnPaintBackground,
			// leaves OnPaint as the only painter.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public Image LogoImage {
			get { return _logo; }
			set {
				_logo = value;
				Invalidate();
			}
		}

		public Image BackgroundImage {
			get { return _backgroundImage; }
			set {
				_backgroundImage = value;
				Invalidate();
			}
		}

		public Image BannerImage {
			get { return _banner; }
			set {
				_banner = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs pevent) {
			Graphics g = pevent.Graphics;
			Rectangle clip = new Rectangle(0, 0, Width, Height);

			g.SmoothingMode = SmoothingMode.HighQuality;
			g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

			DrawBackground(g, clip);
			DrawBannerLogo(g, clip);
			DrawBannerImage(g, clip);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent) {
		}

		private void DrawBackground(Graphics g, Rectangle clip) {
			if (_backgroundImage != null) {
				// Steps by the tile width. On a 916-wide control with a 300-wide tile, tiles start
				// at 0, 300, 600 and 900, and the last one is clipped.
				for (int i = 0; i <= Width; i += _backgroundImage.Width) {
					g.DrawImage(_backgroundImage, new RectangleF(i, 0, _backgroundImage.Width, _backgroundImage.Height),
									 new RectangleF(0, 0, _backgroundImage.Width, _backgroundImage.Height), GraphicsUnit.Pixel);
				}
			}
		}

		private void DrawBannerLogo(Graphics g, Rectangle clip) {
			if (_logo != null) {
				g.DrawImage(_logo, new RectangleF(Width - _logo.Width, 0, _logo.Width, _logo.Height),
								 new RectangleF(0, 0, _logo.Width, _logo.Height), GraphicsUnit.Pixel);
			}
		}

		private int DrawBannerImage(Graphics g, Rectangle clip) {
			if (_banner != null) {
				g.DrawImage(_banner, new RectangleF(0, 0, _banner.Width, _banner.Height),
								 new RectangleF(0, 0, _banner.Width, _banner.Height), GraphicsUnit.Pixel);
			}
			return clip.Width;
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			Invalidate();
		}
	}
}
