#region Using Statements

using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Style;

#endregion

namespace EvmeVio.GUI.Calendar
{
    /// <summary>
    /// Provides data for drawing a month view box.
    /// </summary>
    public class MonthViewBoxEventArgs
    {
        /// <summary>
        /// The Graphics is only held here; this class never disposes it.
        /// </summary>
        private Graphics _graphics;
        private Color _textColor;
        private Color _backgroundColor;
        private String _text;
        private Color _borderColor;
        private Rectangle _bounds;
        /// <summary>
        /// No constructor sets this, so Font stays null until assigned.
        /// </summary>
        private Font _font;
        private TextFormatFlags _TextFlags;

        /// <summary>
        /// Maps the alignment to a horizontal text flag, then always adds vertical centering.
        /// Example: StringAlignment.Far gives Right | VerticalCenter.
        /// </summary>
        internal MonthViewBoxEventArgs(Graphics g, Rectangle bounds, String text, StringAlignment textAlign, Color textColor, Color backColor, Color borderColor)
        {
            _graphics = g; 
            _bounds = bounds;
            Text = text; 
            TextColor = textColor; 
            BackgroundColor = backColor; 
            BorderColor = borderColor;
            // TextFlags starts at 0, so each case sets a single horizontal flag. Default is 0,
            // which leaves Near text left-aligned.
            switch (textAlign)
            {
                case StringAlignment.Center:
                    TextFlags|= TextFormatFlags.HorizontalCenter;
                    break;
                case StringAlignment.Far:
                    TextFlags |=TextFormatFlags.Right;
                    break;
                case StringAlignment.Near:
                    TextFlags |=TextFormatFlags.Default;     
                    break;                   
            }
            TextFlags |= TextFormatFlags.VerticalCenter;

        }
        #region Constructors
        /// <summary>
        /// Shorter overloads center the text and pass Color.Empty for any background or border
        /// color not given.
        /// </summary>
        internal MonthViewBoxEventArgs(Graphics g, Rectangle bounds, String text, Color textColor) :
            this(g, bounds, text, StringAlignment.Center, textColor, Color.Empty, Color.Empty)
        { }

        internal MonthViewBoxEventArgs(Graphics g, Rectangle bounds, String text, Color textColor, Color backColor) :
            this(g, bounds, text, StringAlignment.Center, textColor, backColor, Color.Empty)
        { }

        internal MonthViewBoxEventArgs(Graphics g, Rectangle bounds, String text, StringAlignment textAlign, Color textColor, Color backColor) :
            this(g, bounds, text, textAlign, textColor, backColor, Color.Empty)
        { }

        internal MonthViewBoxEventArgs(Graphics g, Rectangle bounds, String text, StringAlignment textAlign, Color textColor) :
            this(g, bounds, text, textAlign, textColor, Color.Empty, Color.Empty)
        { }


        #endregion

        /// <summary>
        /// Gets the month view box bounds.
        /// </summary>
        /// <value>A Rectangle which represents the month view box bounds.</value>
        public Rectangle Bounds { get { return _bounds; } }
        /// <summary>
        /// Gets or sets the font that is used when drawing the month view box.
        /// </summary>
        public Font Font { get { return _font; } set { _font = value; } }

        /// <summary>
        /// Gets the Graphics instance. 
        /// </summary>
        public Graphics Graphics { get { return _graphics; } }
        /// <summary>
        /// Gets or sets the month view box border color.
        /// </summary>
        /// <value>The box border color.</value>
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; } }
        /// <summary>
        /// Gets or sets the text displayed in the month view box.
        /// </summary>
        /// <value>A String which represents the text to be displayed in the box.</value>
        public String Text { get { return _text; } set { _text = value; } }

        /// <summary>
        /// Gets or sets the month view box background color.
        /// </summary>
        /// <value>The box background color.</value>
        public Color BackgroundColor { get { return _backgroundColor; } set { _backgroundColor = value; } }

        /// <summary>
        /// Gets or sets the text foreground color.
        /// </summary>
        public Color TextColor { get { return _textColor; } set { _textColor = value; } }
        public TextFormatFlags TextFlags { get { return _TextFlags; } set { _TextFlags = value; } }



    }
}
