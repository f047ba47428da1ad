/*
 * Tree node that shows one question type by its display name in a fixed 300 by 30 cell. Draw fills
 * the hover background only while the pointer is over the node. It always writes the name
 * left-aligned and vertically centered, in black on white. When the node is not hovered, it
 * underlines the node with a line that shades from the background color to a light gray at its
 * center and back.
 */
#region

using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    public class ConfigurationQuestionElement : TreeNode
    {
        #region Private Fields
        private readonly IQuestionType _question;
        private readonly Font _font = new Font("Tahoma", 8.25f);
        private Color _textColor = Color.Black;

        #endregion

        #region Constructors
        public ConfigurationQuestionElement(IQuestionType question)
        {
            _question = question;
        }
        #endregion

        #region Properties
        public IQuestionType QuestionType
        {
            get { return _question; }
        }

        public override Size RequiredSize
        {
            get
            {
                return new Size(300, 30);
            }
        }
        #endregion

        #region Implementation of CIElement
        public override void Draw(Graphics g, Rectangle clip, bool over, int count)
        {
            // Shrinking the rectangle by one pixel keeps the right and bottom edges inside the
            // clip.
            Rectangle fillArea = new Rectangle(clip.X, clip.Y, clip.Width - 1, clip.Height - 1);
            //Zeichne den Hintergrund.
            if (over)
                GUITools.DrawOverBackgroundCIStyle(g, fillArea, true);

            GUITools.DrawText(g, fillArea, ContentAlignment.MiddleLeft, _question.DisplayName, _font, false, _textColor, Color.White);        

            //Zeichne eine Linie unter dem Item, falls ungewählt.
            if (!over)
            {
                Point p1 = new Point(clip.X, clip.Y + clip.Height - 1);
                Point p3 = new Point(clip.X + clip.Width, clip.Y + clip.Height - 1);
                // All three points lie on the clip's last pixel row; with X 0 and width 300, p2
                // sits at 150.
                Point p2 = new Point(clip.X + (clip.Width / 2), clip.Y + clip.Height - 1);

                // Two mirrored gradients make the line shade the same way from each end toward the
                // middle.
                Brush b1 = new LinearGradientBrush(p1, p2, GUITools.GetColor(EvmeVioColors.Background), GUITools.GetColor(EvmeVioColors.GrayLightLight));
                Brush b2 = new LinearGradientBrush(p2, p3, GUITools.GetColor(EvmeVioColors.GrayLightLight), GUITools.GetColor(EvmeVioColors.Background));

                g.DrawLine(new Pen(b1), p1, p2);
                g.DrawLine(new Pen(b2), p2, p3);

                b1.Dispose();
                b2.Dispose();
            }       
        }
        #endregion
    }
}
