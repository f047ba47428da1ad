/*
 * Shows one customer token as a row in an EvmeVio list box, painting its type and value as two
 * text columns.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Customer
{
    public class TokenListViewItem : EvmeVioListItem
    {
        #region Constructors and Destructors

        //########################
        // public - constructor
        //########################
        public TokenListViewItem(CustomerToken token)
        {
            // Token has a private setter, so the row shows the token passed here for its whole
            // lifetime.
            Token = token;
        }
        #endregion

        #region Properties

        //########################
        // public - properties
        //########################
        public CustomerToken Token { get; private set; }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Draws the token type in a 300-pixel column at the left edge of clip and the value in a
        /// second 300-pixel column starting 400 pixels in, leaving a 100-pixel gap. The widths are
        /// fixed and do not follow clip.Width; over and focus are not used.
        /// </summary>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over,
            bool focus)
        {
            var columnTokenType = new Rectangle(clip.X, clip.Y, 300, clip.Height);
            var columnTokenValue = new Rectangle(clip.X + 400, clip.Y, 300, clip.Height);

            GUITools.DrawText(g, columnTokenType, ContentAlignment.MiddleLeft, Token.TokenType, box.Font, active, box.ForeColor, box.BackColor);
            GUITools.DrawText(g, columnTokenValue, ContentAlignment.MiddleLeft, Token.TokenValue, box.Font, active, box.ForeColor, box.BackColor);
        }

        #endregion
    }
}
