/*
 * Renders one participant row in a customer list box and adds up to three hover buttons on its
 * right edge: mark present, mark absent and move. DrawContent recomputes the button rectangles on
 * each hovered paint. MouseMove compares the pointer against those rectangles to set per-button
 * hover flags and request a redraw. MouseClick reads the flags and invokes the matching public
 * delegate with this item. HasAttended suppresses a click that would repeat the current attendance
 * state, LockParticipationButtons hides the attendance buttons together with the move button, and
 * BlendOutText fades text out under the button area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class ParticipantListItem : CustomerListItem
    {
        /// <summary>
        /// Null means attendance is not yet recorded, and either attendance button may fire; a
        /// stored true or false makes MouseClick ignore the matching button.
        /// </summary>
        private bool? _hasAttended;
        /// <summary>
        /// Callbacks invoked with this item from MouseClick; each is skipped when unassigned.
        /// </summary>
        public Action<ParticipantListItem> ParticipantMoveClickedDelegate;
        public Action<ParticipantListItem> ParticipantSetAbsentDelegate;
        public Action<ParticipantListItem> ParticipantSetPresentDelegate;

        public bool? HasAttended{
            get{
                return _hasAttended;
            }
            set{
                _hasAttended = value;
            }
        }

        #region Private Members
        /// <summary>
        /// Button rectangles are only rebuilt while the item is drawn hovered, so hit-testing uses
        /// the last hovered layout; while still Empty they contain no point and no hover flag can
        /// be set.
        /// </summary>
        private Rectangle _buttonAbsent = Rectangle.Empty;
        /// <summary>
        /// Icons are static, so they are loaded once and shared by every item.
        /// </summary>
        private static readonly Image _iconAbsent = GUITools.GetImage("internal::icon_clientpresenceno", false);
        private bool _buttonAbsentOver;
        private Rectangle _buttonMove = Rectangle.Empty;
        private bool _buttonMoveOver;
        private Rectangle _buttonPresent = Rectangle.Empty;
        private static readonly Image _iconPresent = GUITools.GetImage("internal::icon_clientpresenceyes", false);
        private readonly static Image _iconMove = GUITools.GetImage("internal::bullet_link", false);
        private bool _buttonPresentOver;
        private bool _showMoveButton;
        #endregion

        public ParticipantListItem(Image img, string text, object obj)
            : base(img, text, obj)
        {
            ShowMoveButton = true;
        }

        public ParticipantListItem(Image img, string text, string subtext, object obj)
            : base(img, text, subtext, obj)
        {
            ShowMoveButton = true;
        }

        /// <summary>
        /// Text becomes given name and name separated by a space; subtext is the birthday in the
        /// current culture's short date form, wrapped as "(*...)".
        /// </summary>
        public ParticipantListItem(EvmeVio.Application.DataObjects.Customer customer)
            : base(
                customer.Thumbnail,
                String.Format("{0} {1}", customer.GivenName, customer.Name),
                String.Format(@"(*{0})", customer.Birthday.ToShortDateString()),
                customer)
        {
            ShowMoveButton = true;
        }

        private bool _lockParticipationButtons;
        public bool LockParticipationButtons{
            get{
                return _lockParticipationButtons;
            }
            set{
                // Locking also hides the move button and unlocking shows it again, overwriting any
                // earlier ShowMoveButton value.
                _lockParticipationButtons = value;
                ShowMoveButton = !value;
            }
        }

        public bool ShowMoveButton{
            get{
                return _showMoveButton;
            }
            set{
                _showMoveButton = value;
            }
        }

        protected override ContentAlignment ImagePosition
        {
            get { return ContentAlignment.MiddleLeft; }
        }

        public override void DrawContent(
            EvmeVioListBox box,
            Graphics g, Rectangle clip,
            bool active, bool over, bool focus)
        {
            base.DrawContent(box, g, clip, active, over, focus);

            // UPDATE BUTTON PLACEMENT:
            if (over)
            {
                // All three buttons are 40 by 40 and vertically centred; measured back from the
                // clip's right edge they start at 150 (present), 110 (absent) and 50 (move).
                // Example: a clip at X 0 with width 400 puts present at 250..290, absent at
                // 290..330 and move at 350..390, leaving a 20 px gap before move.
                _buttonMove = new Rectangle(
                    clip.X + clip.Width - 50,
                    clip.Y + clip.Height/2 - 20,
                    40, 40);

                _buttonAbsent = new Rectangle(
                    clip.X + clip.Width - 110,
                    clip.Y + clip.Height/2 - 20,
                    40, 40);

                _buttonPresent = new Rectangle(
                    clip.X + clip.Width - 150,
                    clip.Y + clip.Height/2 - 20,
                    40, 40);

                using (var brush = new SolidBrush(EvmeVioStyle.Gray_20))
                {
                    // BUTTON BG:
                    if (!_lockParticipationButtons)
                    {
                        // Attendance buttons are drawn only when not locked, but their rectangles
                        // are still updated above, so MouseMove keeps tracking hover over them.
                        DrawButton(g, brush, ref _buttonAbsent, ref _buttonAbsentOver,
                                   _iconAbsent);
                        DrawButton(g, brush, ref _buttonPresent, ref _buttonPresentOver,
                                   _iconPresent);
                    }
                    // The move button is drawn independently of the lock flag, but the lock setter
                    // has already turned ShowMoveButton off.
                    if (ShowMoveButton)
                    {
                        DrawButton(g, brush, ref _buttonMove, ref _buttonMoveOver,
                                       _iconMove);
                    }
                }
            }
        }

        protected override void RenderCustomOverIcon(Graphics g, RectangleF position, Color background)
        {
            // Falls back to the edit icon when no custom mouse-over icon is set.
            EvmeVioRenderer.RenderRoundedIcon(
                g,
                position,
                CustomMouseOverIcon ?? GUITools.GetImage("internal::icon_edit", false),
                background,
                EvmeVioStyle.Gray_40);
        }

        private void DrawButton(
           Graphics g,
           SolidBrush brush,
           ref Rectangle button,
           ref bool over,
           Image icon)
        {
            // The gray background appears only while the pointer is over this button; the icon is
            // drawn centred in the rectangle at its own size either way.
            if (over)
                g.FillRectangle(brush, button);

            RectangleF contentArea = EvmeVioRenderer.GetContentPosition(
                new SizeF(icon.Width, icon.Height), button, Padding.Empty, ContentAlignment.MiddleCenter);
            g.DrawImage(icon, contentArea);
        }

        protected override void DrawBackground(Graphics graphics, Rectangle clip, bool active, bool over)
        {
            // Graphics figuratively clean.
            graphics.SetClip(clip);
            // The clip confines the clear, fill and border to this item's rectangle; clearing
            // first means a semi-transparent BackgroundColor blends with the style background
            // instead of the previous frame.
            graphics.Clear(EvmeVioStyle.Background);

            using (var brush = EvmeVioRendererHelper.CreateBrushFromColor(BackgroundColor)) {
                graphics.FillRectangle(brush, clip);
            }

            // Border.
            using(Pen pengray = EvmeVioStyle.CreateBorderPen())
                graphics.DrawLine(pengray, clip.Left, clip.Bottom - 1, clip.Right, clip.Bottom - 1);

        }

        public override void MouseMove(EvmeVioListBox box, Rectangle itemPoints, Point position)
        {
            // Hover flags are updated for all three buttons on every move, locked or not, before
            // the base class handles the move.
            SetOverFlag(ref _buttonAbsent, ref _buttonAbsentOver, itemPoints, position);
            SetOverFlag(ref _buttonMove, ref _buttonMoveOver, itemPoints, position);
            SetOverFlag(ref _buttonPresent, ref _buttonPresentOver, itemPoints, position);

            base.MouseMove(box, itemPoints, position);
        }

        public override void MouseClick(EvmeVioListBox box, Rectangle itemBounds, Point position)
        {
            // Checked in the order absent, move, present; only the first flagged and enabled
            // button acts, and the base click handling is then skipped. A flagged but disabled
            // button falls through to the next check, and with no match the click goes to the base
            // class.
            if (_buttonAbsentOver && !_lockParticipationButtons)
            {
                // Already marked absent: the click is swallowed without a callback and without
                // reaching the base class.
                if (HasAttended.HasValue)
                    if (HasAttended.Value == false)
                        return;

                if (ParticipantSetAbsentDelegate != null)
                    ParticipantSetAbsentDelegate(this);
            }
            else if (_buttonMoveOver && ShowMoveButton)
            {
                if (ParticipantMoveClickedDelegate != null)
                    ParticipantMoveClickedDelegate(this);
            }
            else if (_buttonPresentOver && !_lockParticipationButtons)
            {
                // Already marked present: the click is swallowed without a callback and without
                // reaching the base class.
                if (HasAttended.HasValue)
                    if (HasAttended.Value)
                        return;

                if (ParticipantSetPresentDelegate != null)
                    ParticipantSetPresentDelegate(this);
            }
            else
                base.MouseClick(box, itemBounds, position);
        }

        // Sets a given over flag depending whether a position is inside given itemRectangle or not!
        private void SetOverFlag(ref Rectangle button, ref bool flagToSet, Rectangle itemPos, Point position)
        {
            // The stored rectangle is treated as relative to the item, so the item origin from
            // itemPos is added before testing the pointer. Example: a button at (250, 5) in an
            // item at (0, 120) is tested at (250, 125).
            Rectangle normalizedButton = new Rectangle(
                itemPos.X + button.X,
                itemPos.Y + button.Y,
                button.Width,
                button.Height);

            // ForceRedraw is requested only when the flag changes, so moving within or outside a
            // button does not repaint repeatedly.
            if (flagToSet == false && normalizedButton.Contains(position))
            {
                flagToSet = true;
                ForceRedraw();
            }
            if (flagToSet && !normalizedButton.Contains(position))
            {
                flagToSet = false;
                ForceRedraw();
            }
        }

        protected override void BlendOutText(Graphics g, Rectangle clip, Color color)
        {
            // Alpha is forced to 160 of 255, whatever the incoming color's own alpha.
            color = Color.FromArgb(160, color);

            // A 30 px gradient runs from transparent to the color between 180 and 150 px left of
            // the right edge. A solid band then covers the last 150 px, where the present and
            // absent buttons sit. With width 400, 220..250 is faded and 250..400 is covered.
            Rectangle fadeRectangle = new Rectangle(clip.X + clip.Width - 180, clip.Y + 1, 30, clip.Height - 2);

            using (var fadeBrush = new LinearGradientBrush(fadeRectangle, Color.Transparent, color, LinearGradientMode.Horizontal))
                g.FillRectangle(fadeBrush, fadeRectangle);


            fadeRectangle = new Rectangle(clip.X + clip.Width - 150, clip.Y + 1, 150, clip.Height - 2);

            using (var brush = EvmeVioRendererHelper.CreateBrushFromColor(color))
                g.FillRectangle(brush, fadeRectangle);
        }
    }
}
