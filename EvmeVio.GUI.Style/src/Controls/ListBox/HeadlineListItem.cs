/*
 * Draws a non-interactive section header row: a fixed 20-pixel band filled in Gray_40, with the
 * text in the background colour and a bullet icon to its left. It paints everything itself instead
 * of using the base text rendering, and it reports no bottom line.
 */
using System.Drawing;
using log4net;
using EvmeVio.GUI.Style.Properties;
using Padding = System.Windows.Forms.Padding;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public class HeadlineListItem : SimpleTextListItem
    {
        public HeadlineListItem(string text) : base(text) { }

        public HeadlineListItem(string text, object dataObject) : base(text, dataObject) { }
        public string Headline 
        {
            get { return Text; }
        }

        public override int ItemHeight
        {
            get { return 20; }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            // Do not call base class DrawContent.
            RenderHeadlineElement(g, clip);
        }
        private void RenderHeadlineElement(Graphics g, Rectangle clip)
        {
            using (var brush = EvmeVioRendererHelper.CreateBrushFromColor(EvmeVioStyle.Gray_40))
            {
                g.FillRectangle(brush, clip);
            }
            // A left padding of 20 keeps the text clear of the bullet, which DrawBullet places at
            // a left padding of 10.
            DrawText(g, clip, new Padding(20, 5, 5, 5), ContentAlignment.MiddleLeft, EvmeVioStyle.Background);
            DrawBullet(g, clip);
        }

        protected virtual void DrawBullet(Graphics graphics, Rectangle itemBounds)
        {
            // A failure while loading or drawing the bullet resource is logged and swallowed, so
            // the header band and text still appear.
            try
            {
                var bullet = Properties.Resources.icon_bullet_10_white;
                var bulletPosition = EvmeVioRendererHelper
                    .GetContentPosition(new SizeF(bullet.Width, bullet.Height),
                        itemBounds,
                        new Padding(10, 5, 5, 5),
                        ContentAlignment.MiddleLeft);
                graphics.DrawImage(
                    bullet, bulletPosition.Location);
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The getter always returns false, so whatever the setter stores in the base class never
        /// shows through this property.
        /// </summary>
        public override bool DrawBottomLine
        {
            get
            {
                return false;
            }
            set
            {
                base.DrawBottomLine = value;
            }
        }
    }
}
