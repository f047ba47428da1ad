/*
 * Tree node that draws one dependency row, 40 pixels high and as wide as it is given. The row
 * shows the name, an optional grey version line, a tick or cross for whether the dependency is
 * met, and a lock when it is locked. A version of -1 or lower hides the version line; combined
 * dependencies are passed -1.
 */
using System;
using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.Common.TreeView;

namespace EvmeVio.GUI.Controls.Check
{
    public class DependencyTreeElement : TreeNode
    {
        System.Drawing.Font _font = new System.Drawing.Font("MS Sans Serif", 8);

        private int _width = 300;
        private string _moduleName = "";
        private double _version;
        private bool _ok;
        private bool _locked;

        public DependencyTreeElement(int width, string moduleName, double version, bool ok, bool locked)
        {
            _width = width;
            _moduleName = moduleName;
            _version = version;
            _ok = ok;
            _locked = locked;
        }

        public override System.Drawing.Size RequiredSize
        {
            get
            {
                return new System.Drawing.Size(_width, 40);
            }
        }

        public override void Draw(System.Drawing.Graphics g, System.Drawing.Rectangle clip, bool over, int count)
        {
            // The name wraps at 75 pixels less than the row width. It starts 30 pixels in, which
            // leaves room for the lock on the left and the status icon on the right.
            System.Drawing.SizeF size = g.MeasureString(_moduleName, _font, _width - 75);
            System.Drawing.RectangleF moduleNameRect = new System.Drawing.RectangleF(clip.X + 30, clip.Y + 2, size.Width, size.Height);
            g.DrawString(_moduleName, _font, System.Drawing.Brushes.Black, moduleNameRect);

            if (_version > -1)
                g.DrawString("Version " + _version.ToString(), _font, System.Drawing.Brushes.Gray, clip.X + 30, clip.Y + 18);

            var image = _ok ? Resources.tick : Resources.cross;
            // Right-aligned 20 pixels from the edge and centred vertically. Example: a 40-pixel
            // row with a 16-pixel icon draws it 12 pixels below the top.
            g.DrawImage(image, clip.X + clip.Width - image.Width - 20, clip.Y + clip.Height / 2 - image.Height / 2);
            
            if (_locked)
            {
                image = Resources._lock;
                // Drawn 3 pixels from the left edge, inside the 30-pixel gap before the name.
                g.DrawImage(image, clip.X + 3, clip.Y + clip.Height / 2 - image.Height / 2);
            }
        }
    }
}
