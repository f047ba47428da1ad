/*
 * ModuleTreeElement is a tree node that draws one module as a 500 by 75 row: icon, a lock if the
 * module is required, name, wrapped description, and an add or cross marker for its active flag. A
 * required module is forced active in the constructor and ignores clicks, so its state never
 * changes. Any other module flips its flag on each click, then notifies the base and raises
 * ActiveStateChanged. While the mouse is over the row it gets a framed background card, and
 * otherwise a bottom separator line that fades at both ends.
 */
using System;
using EvmeVio.GUI.Controls.Common.TreeView;
using System.Drawing;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Check
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    public class ModuleTreeElement : TreeNode
    {
        /// <summary>
        /// Raised after the flag has flipped, so a handler reading Active sees the new value; the
        /// sender is this node and the args are empty.
        /// </summary>
        public event EventHandler ActiveStateChanged;
        private IModule _module;
        private bool _active;
        /// <summary>
        /// Used for both the name and the description; it is also the font the description is
        /// measured with.
        /// </summary>
        private Font _font = new Font("MS Sans Serif", 8);
        private Color _textColor = Color.Black;

        public ModuleTreeElement(IModule module, bool active)
        {
            _module = module;
            _active = active;

            // Required beats the caller's value: a required module passed with active false still
            // ends up with Active true.
            if (_module.Required)
            {
                _active = true;
            }
        }

        public IModule Module
        {
            get { return _module; }
        }

        public bool Active
        {
            get { return _active; }
        }

        /// <summary>
        /// The size is fixed whatever the text length; Draw's offsets (icon at 30, text at 120,
        /// marker at 450) are laid out for this 500 px width.
        /// </summary>
        public override Size RequiredSize
        {
            get { return new Size(500, 75); }
        }

        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            if (over)
            {
                // The hover card is inset 20 px on the left and 5 px at the bottom. The same
                // rectangle goes to both helpers, so the border encloses the background.
                this.DrawBackground(g, new Rectangle(clip.X + 20, clip.Y, clip.Width - 20, clip.Height - 5), over);
                this.DrawFrameBorder(g, new Rectangle(clip.X + 20, clip.Y, clip.Width - 20, clip.Height - 5), over);
            }

            // Falls back to the NoImage resource when the module has no icon.
            Image icon = _module.Icon == null ? Resources.NoImage : _module.Icon;

            // The source rectangle covers the whole image and the target is 65 by 65, so any icon
            // is scaled to that square.
            g.DrawImage(icon, new Rectangle(clip.X + 30, clip.Y + 2, 65, 65), new Rectangle(0, 0, icon.Width, icon.Height), GraphicsUnit.Pixel);

            if (_module.Required)
                g.DrawImage(Resources._lock, clip.X + 100, clip.Y + 8);

            g.DrawString(_module.Info.DisplayName, _font, Brushes.Black, clip.X + 120, clip.Y + 8);
            // Wrapping at 320 px keeps the description between x+120 and x+440, clear of the
            // marker at x+450. The measured height becomes the layout rectangle it is drawn in at
            // y+25.
            SizeF descSize = g.MeasureString(_module.Info.Description, _font, 320);

            using (var greenBrush = new SolidBrush(GUITools.GetColor(EvmeVioColors.LightText)))
            g.DrawString(_module.Info.Description, _font, Brushes.Gray, new RectangleF(clip.X + 120, clip.Y + 25, descSize.Width, descSize.Height));

            // The marker is scaled to 30 by 30 like the icon, so any image size fits.
            Image modeImage = _active ? Resources.big_add : Resources.big_cross;

            g.DrawImage(modeImage, new Rectangle(clip.X + 450, clip.Y + 20, 30, 30), new Rectangle(0, 0, modeImage.Width, modeImage.Height), GraphicsUnit.Pixel);

            // Without hover, a 1 px line runs along the bottom row in two halves, fading from
            // Background at the edges to GrayLightLight at the middle. For a clip at X 0 with
            // width 500 the halves are 0 to 250 and 250 to 500.
            if (!over)
            {
                Point from = new Point(clip.X, clip.Y + clip.Height - 1);
                Point to = new Point(clip.X + clip.Width, clip.Y + clip.Height - 1);
                Point middle = new Point(clip.X + clip.Width / 2, clip.Y + clip.Height - 1);

                Brush b1 = new System.Drawing.Drawing2D.LinearGradientBrush(from, middle
                                                          , GUITools.GetColor(EvmeVioColors.Background),
                                                            GUITools.GetColor(EvmeVioColors.GrayLightLight));

                Brush b2 = new System.Drawing.Drawing2D.LinearGradientBrush(middle, to
                                                          , GUITools.GetColor(EvmeVioColors.GrayLightLight),
                                                            GUITools.GetColor(EvmeVioColors.Background));
              
                g.DrawLine(new Pen(b1), from, middle);
                g.DrawLine(new Pen(b2), middle, to);

                b1.Dispose();
                b2.Dispose();
            }
        }

        /// <summary>
        /// Malt den Hintergrund des Eintrages
        /// </summary>
        /// <param name="g">Grafik-Objekt auf der der Hintergrund gemalt werden soll</param>
        /// <param name="clip">Malbereich</param>
        /// <param name="over">Wird gerade mit der Maus über diesem Element gefahren?</param>
        private void DrawBackground(Graphics g, Rectangle clip, bool over)
        {
            // Integer division: for the 70 px hover card (75 minus 5), headerHeight is (70 - 3) /
            // 5 = 13.
            int headerHeight = (clip.Height - 3) / 5;

            Color bgColor = GUITools.GetColor(EvmeVioColors.Background);
            Color grayColor = GUITools.GetColor(EvmeVioColors.GrayLightLight);

            Brush bgBrush = new SolidBrush(bgColor);
            Brush grayBrush = new SolidBrush(grayColor);

            //Draw Borders
            g.FillPie(grayBrush, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90, 90);
            // The two bottom corners are filled as quarter pies of a 6 px square: 90 to 180
            // degrees on the left and 0 to 90 on the right.
            g.FillPie(grayBrush, new Rectangle(clip.X + clip.Width - 6, clip.Y + clip.Height - 7, 6, 6), 0, 90);

            // The width checks keep the Width - 1 and Width - 4 rectangle sizes positive; narrower
            // clips skip those fills.
            if (clip.Width > 2)
            {
                if (headerHeight > 0)
                {
                    Rectangle gradientRect = new Rectangle(clip.X, clip.Y + headerHeight, clip.Width - 1, clip.Height - 2 - headerHeight);
                    // An angle of 90 makes the gradient vertical, from background at the top to
                    // gray at the bottom.
                    Brush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(gradientRect, bgColor, grayColor, 90);

                    g.FillRectangle(gradientBrush, gradientRect);

                    // This is drawn after the gradient, so the flat header band covers the
                    // gradient's top rows. With headerHeight 13 it spans Y+3 to Y+17.
                    g.FillRectangle(bgBrush, new Rectangle(clip.X, clip.Y + 3, clip.Width - 1, headerHeight + 1));
                }
            }

            if (clip.Width > 6)
            {
                // A 3 px gray band along the bottom, inset 2 px on each side, between the rounded
                // corners.
                g.FillRectangle(grayBrush, new Rectangle(clip.X + 2, clip.Y + clip.Height - 3, clip.Width - 4, 3));
            }
        }

        /// <summary>
        /// Malt den Multi-Button rahmen um das TreeNode Control
        /// </summary>
        /// <param name="g">Grafik-Objekt auf der der Rahmen gemalt werden soll</param>
        /// <param name="clip">Malbereich</param>
        /// <param name="over">Wird gerade mit der Maus über diesem Element gefahren?</param>
        private void DrawFrameBorder(Graphics g, Rectangle clip, bool over)
        {
            // The outline is four 6 px corner arcs joined by straight lines. The right and bottom
            // arcs sit at Width - 7 and Height - 7 so the outline stays within the clip's last
            // pixel.
            Pen grayPen = new Pen(GUITools.GetColor(EvmeVioColors.Gray));

            //Draw Borders
            g.DrawArc(grayPen, new Rectangle(clip.X, clip.Y, 6, 6), 180, 90);
            g.DrawArc(grayPen, new Rectangle(clip.X + clip.Width - 7, clip.Y, 6, 6), 270, 90);
            g.DrawArc(grayPen, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90, 90);
            g.DrawArc(grayPen, new Rectangle(clip.X + clip.Width - 7, clip.Y + clip.Height - 7, 6, 6), 0, 90);
            //Lines
            g.DrawLine(grayPen, new Point(clip.X + 4, clip.Y), new Point(clip.X + clip.Width - 4, clip.Y));
            g.DrawLine(grayPen, new Point(clip.X + 4, clip.Y + clip.Height - 1), new Point(clip.X + clip.Width - 4, clip.Y + clip.Height - 1));
            g.DrawLine(grayPen, new Point(clip.X, clip.Y + 3), new Point(clip.X, clip.Y + clip.Height - 5));
            g.DrawLine(grayPen, new Point(clip.X + clip.Width - 1, clip.Y + 3), new Point(clip.X + clip.Width - 1, clip.Y + clip.Height - 5));
        }

        /// <summary>
        /// Dieses Event wird aufgerufen, wenn auf das TreeNode element geklickt wird.
        /// Dafür muss das MouseClick im TreeView aufgerufen werden.
        /// </summary>
        public override void MouseClick(Point position)
        {
            // For a required module the click still goes to the base, but the flag and both
            // notifications are skipped.
            if (!_module.Required)
            {
                _active = !_active;
                // The base is notified before the ActiveStateChanged subscribers.
                this.OnTreeNodeStateChanged();
                if (ActiveStateChanged != null)
                {
                    this.ActiveStateChanged(this, new EventArgs());
                }
            }
            base.MouseClick(position);
        }

        /// <summary>
        /// The hand cursor is returned for every module, required ones included.
        /// </summary>
        public override System.Windows.Forms.Cursor Cursor
        {
            get { return System.Windows.Forms.Cursors.Hand; }
        }
    }
}
