using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.TagCloud.Geometry;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.GUI.Style.Controls.TagCloud
{
    /// <summary>
    /// Tag cloud: shows the weighted words, each sized by how often it occurs, arranged by
    /// <see cref="LayoutType"/>. The word under the mouse is emphasized; TryGetItemAtLocation tells
    /// which word a point hits.
    /// </summary>
    public class CloudControl : Panel
    {
        private IWord[] _words = new IWord[0];
        private ILayout _layout;
        private LayoutItem _itemUnderMouse;
        private LayoutType _layoutType;
        private int _minFontSize = 6;
        private int _maxFontSize = 30;
        private bool _transparent;

        public CloudControl()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = EvmeVioStyle.Background;
        }

        public IEnumerable<IWord> WeightedWords
        {
            get { return _words; }
            set
            {
                _words = value == null ? new IWord[0] : value.ToArray();
                Relayout();
            }
        }

        public LayoutType LayoutType
        {
            get { return _layoutType; }
            set
            {
                _layoutType = value;
                Relayout();
            }
        }

        public int MinFontSize
        {
            get { return _minFontSize; }
            set
            {
                _minFontSize = value;
                Relayout();
            }
        }

        public int MaxFontSize
        {
            get { return _maxFontSize; }
            set
            {
                _maxFontSize = value;
                Relayout();
            }
        }

        /// <summary>
        /// A transparent cloud lets its parent show through instead of its background colour.
        /// </summary>
        public bool Transparent
        {
            get { return _transparent; }
            set
            {
                _transparent = value;
                this.BackColor = value ? Color.Transparent : EvmeVioStyle.Background;
                Invalidate();
            }
        }

        /// <summary>
        /// False when the point hits no word or nothing is arranged yet.
        /// </summary>
        public bool TryGetItemAtLocation(Point location, out LayoutItem layoutItem)
        {
            layoutItem = _layout == null ? null : _layout.GetWordsInArea(new RectangleF(location, new SizeF(1, 1))).FirstOrDefault();
            return layoutItem != null;
        }

        private void Relayout()
        {
            _layout = null;
            _itemUnderMouse = null;
            Invalidate();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            Relayout();
            base.OnResize(eventargs);
        }

        private GdiGraphicEngine CreateEngine(Graphics graphics)
        {
            int min = _words.Length == 0 ? 0 : _words.Min(w => w.Occurrences);
            int max = _words.Length == 0 ? 0 : _words.Max(w => w.Occurrences);
            return new GdiGraphicEngine(graphics, EvmeVioStyle.DefaultText.FontFamily, MinFontSize, MaxFontSize, min, max);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Transparent)
                e.Graphics.Clear(BackColor);
            base.OnPaint(e);
            if (_words.Length == 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            using (GdiGraphicEngine engine = CreateEngine(e.Graphics))
            {
                if (_layout == null)
                {
                    _layout = LayoutType == LayoutType.Spiral ? (ILayout) new SpiralLayout(ClientSize) : new TypewriterLayout(ClientSize);
                    _layout.Arrange(_words, engine);
                }
                foreach (LayoutItem item in _layout.GetWordsInArea(e.ClipRectangle))
                {
                    if (_itemUnderMouse != null && item.Word == _itemUnderMouse.Word)
                        engine.DrawEmphasized(item);
                    else
                        engine.Draw(item);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            LayoutItem item;
            TryGetItemAtLocation(e.Location, out item);
            if (item != _itemUnderMouse)
            {
                _itemUnderMouse = item;
                Cursor = item == null ? Cursors.Default : Cursors.Hand;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_itemUnderMouse != null)
            {
                _itemUnderMouse = null;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }
    }
}
