using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Common.SearchList
{
    /// <summary>
    ///   Basic Alphabet Chooser UI for EvmeVio
    /// </summary>
    public class AlphabeticalLetterChooser : Control
    {
        #region UI design

        /// <summary>
        /// The order here decides the order from top to bottom; the umlauts come after Z.
        /// </summary>
        private static readonly char[] Alphabet = {
                                                      'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M',
                                                      'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z',
                                                      'Ä', 'Ö', 'Ü'
                                                  };
        private const float LetterboxMinHeight = 15;
        private const float LetterboxMaxHeight = 20;

        private static readonly Color Border = ColorTranslator.FromHtml("#c9c9c9");
        private static readonly Color Background = ColorTranslator.FromHtml("#ffffff");
        private static readonly Color BackgroundSelected = ColorTranslator.FromHtml("#313131");

        private static readonly Color TextDefault = ColorTranslator.FromHtml("#838383");
        private static readonly Color TextSelected = ColorTranslator.FromHtml("#d0d0d0");

        #endregion

        #region Fields

        /// <summary>
        /// Maps each letter's box to its letter. RectangleF equality is by value, so a box copied
        /// into the highlight field still finds its letter.
        /// </summary>
        private readonly Dictionary<RectangleF, char> _buttonPositionHook;
        private const TextRenderingHint TextRendering = TextRenderingHint.ClearTypeGridFit;
        private const SmoothingMode Smoothing = SmoothingMode.AntiAlias;

        private RectangleF _currentHighlightRect = RectangleF.Empty;
        private char _currentClickedChar;

        #endregion

        #region Events

        /// <summary>
        ///   Raises, when the current clicked char value has changed
        /// </summary>
        public event EventHandler ClickedCharChanged;

        #endregion

        #region EvmeVio Style

        private IContainer components;

        /// <summary>
        ///   Initializes the EvmeVio color palette
        /// </summary>
        private void InitializeStyles()
        {
            BackColor = GUITools.GetColor(EvmeVioColors.Background);
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Holds the current clicked char
        /// </summary>
        public char CurrentClickedChar
        {
            get
            {
                return _currentClickedChar;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///   Creates a hook of selection positions
        /// </summary>
        private void CreateButtonHook()
        {
            _buttonPositionHook.Clear();

            // Splits the height evenly among the 29 letters, up to 20 pixels each. Example: a
            // height of 580 gives 20 per letter; a height of 435 gives 15, the smallest allowed.
            var requestedHeight = ClientRectangle.Height / (float)Alphabet.Length;

            // Below 15 pixels per letter no boxes are created, so nothing is drawn and no clicks
            // count; they return after a resize with enough height.
            if (requestedHeight < LetterboxMinHeight)
                return;

            if (requestedHeight > LetterboxMaxHeight)
                requestedHeight = LetterboxMaxHeight;

            float topAcc = 0;
            foreach (var letter in Alphabet)
            {
                var rect = new RectangleF(0, topAcc, Width, requestedHeight);
                _buttonPositionHook.Add(rect, letter);
                topAcc += rect.Height;
            }
        }

        #endregion

        #region Object

        public AlphabeticalLetterChooser()
        {
            InitializeComponent();

            #region Optimization: Set styles

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            #endregion

            InitializeStyles();

            #region Create button hook

            // The dictionary has to exist before CreateButtonHook runs, because that method clears
            // it first.
            _buttonPositionHook = new Dictionary<RectangleF, char>();
            CreateButtonHook();

            #endregion
        }

        #endregion

        #region Event Methods

        /// <summary>
        ///   Called before a resize event is processed.
        /// </summary>
        /// <param name="e">
        ///   An <see cref="EventArgs" /> that contains the event data.
        /// </param>
        protected override void OnResize(EventArgs e)
        {
            // Boxes are rebuilt before the base resize handling, so any repaint it causes uses the
            // new layout. The highlight field can still hold an old box until the next mouse move.
            CreateButtonHook();
            base.OnResize(e);
        }

        /// <summary>
        ///   Called before the OnPaint event is processed.
        /// </summary>
        /// <param name="pe">
        ///   An <see cref="PaintEventArgs" /> that contains the event data.
        /// </param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            var g = pe.Graphics;

            g.TextRenderingHint = TextRendering;
            g.SmoothingMode = Smoothing;

            g.Clear(BackColor);

            DrawLetters(g);

            // restore default rendering settings
            g.TextRenderingHint = TextRenderingHint.SystemDefault;
            g.SmoothingMode = SmoothingMode.Default;
        }

        /// <summary>
        /// Draws the list of all active and inactive buttons
        /// </summary>
        private void DrawLetters(Graphics g)
        {
            foreach (var currentPos in _buttonPositionHook.Keys)
            {
                // Any box whose top is below the control's height is skipped.
                if (currentPos.Y > Height)
                    continue;

                var isFocused = currentPos == _currentHighlightRect;

                // Moved up one pixel and made one pixel narrower, so the boxes' borders overlap
                // and the right edge stays inside the control.
                var buttonRect = new Rectangle((int)currentPos.X, (int)currentPos.Y - 1, (int)currentPos.Width - 1, (int)currentPos.Height);

                using (var b = new SolidBrush(isFocused
                                                 ? BackgroundSelected
                                                 : Background))
                {
                    g.FillRectangle(b, buttonRect);
                }

                using (var p = new Pen(Border))
                {
                    g.DrawRectangle(p, buttonRect);
                }

                var currentChar = _buttonPositionHook[currentPos];

                var position = GUITools.GetContentPosition(g.MeasureString(currentChar.ToString(CultureInfo.InvariantCulture), Font),
                                                           buttonRect,
                                                           new Padding(4, 0, 0, 0),
                                                           ContentAlignment.MiddleLeft);

                using (var textBrush = new SolidBrush(isFocused
                                                 ? TextSelected
                                                 : TextDefault))
                {
                    g.DrawString(currentChar.ToString(CultureInfo.InvariantCulture), Font, textBrush, position);
                }
            }
        }

        /// <summary>
        /// Called when [mouse leave].
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            _currentHighlightRect = RectangleF.Empty;

            Cursor = Cursors.Default;

            Invalidate();
        }

        /// <summary>
        /// Called when [mouse move].
        /// </summary>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Cleared first so a point between boxes or below the last one leaves nothing
            // highlighted.
            _currentHighlightRect = RectangleF.Empty;
            foreach (var currentRect in _buttonPositionHook.Keys)
            {
                if (!currentRect.Contains(e.Location)) continue;

                _currentHighlightRect = currentRect;
                break;
            }

            Cursor = _currentHighlightRect == RectangleF.Empty ? Cursors.Default : Cursors.Hand;

            Invalidate();
        }

        /// <summary>
        /// Called when [mouse click].
        /// </summary>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // A click only counts on a highlighted box, which means the mouse must have moved over
            // it first. After a resize, an old box that is no longer in the dictionary is ignored.
            char clickedChar;
            if (_currentHighlightRect == Rectangle.Empty || !_buttonPositionHook.TryGetValue(_currentHighlightRect, out clickedChar))
                return;

            _currentClickedChar = clickedChar;

            // The event is raised on every valid click, even when the same letter is clicked
            // again.
            if (ClickedCharChanged != null)
                ClickedCharChanged(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
