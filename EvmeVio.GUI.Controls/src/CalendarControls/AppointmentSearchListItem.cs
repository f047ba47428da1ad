/*
 * Draws one appointment search result as a 25 px list row. DrawContent fills the background from
 * the appointment's category colour and passes the padded area to RenderAppointment.
 * RenderAppointment draws an optional work shift stripe, picks the text colour from the
 * background's brightness, adds the team member's name for booking time blocks, then writes the
 * time range and title. BackgroundColor and ForegroundColor are fields set in these steps and read
 * by the draw helpers, so the steps must run in this order.
 */
#region

using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls{
    public class AppointmentSearchListItem : EvmeVioListItem{
        #region Variables

        private Color BackgroundColor;

        private Color ForegroundColor;

        private readonly ItemContentRenderer _renderer = new SearchItemContentRenderer();

        private readonly Font IconFont = new Font(new FontFamily("Tahoma"), 8.25f);

        private readonly Font NoteTeaserFont = new Font(new FontFamily("Tahoma"),
                                                        8.25f,
                                                        FontStyle.Italic);

        private readonly Font ParticipantFont = new Font(new FontFamily("Tahoma"),8.25f);

        private readonly Font TimeFont = new Font(new FontFamily("Tahoma"), 9.00f, FontStyle.Regular);

        private readonly Font TitleFont = new Font(new FontFamily("Tahoma"), 8.25f, FontStyle.Bold);

        // Height of one text line (the start time line) and of the icon font, for the layout of the item.
        private int LinesRectHeight => TimeFont.Height;

        private int IconFontHeight => IconFont.Height;

        /// <summary>
        /// When true, the time line gets a date prefix, booking blocks show initials in a
        /// two-icon-height box instead of a first name, and booking blocks keep the category
        /// background instead of white.
        /// </summary>
        public bool ShowDate=false;

        public AppointmentSearchResult SearchResultBackPointer;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Sets up the renderer for a one-line layout: regular time font, no participant list,
        /// title on a single row, resource icon on the right.
        /// </summary>
        public AppointmentSearchListItem(){
            _renderer.TimeFont = new Font(_renderer.TimeFont, FontStyle.Regular);
            _renderer.RenderParticipants = false;
            _renderer.IsTitleInSingleRow = true;
            _renderer.IsResourceIconRenderedRight = true;
        }

        #endregion

        #region Properties

        public Appointment Appointment{
            get;
            set;
        }

        public ITeamMember TeamMember{
            get;
            set;
        }

        public WorkShift WorkShift{ get; set; }

        public string CategoryId{ get; set; }

        public string ResourceId { get; set; }

        public bool IsAppointment = false;

        /// <summary>
        /// Any item not flagged with IsAppointment counts as a booking time block.
        /// </summary>
        public bool IsBookingTimeBlock{
            get { return !IsAppointment; }
        }

        public override int ItemHeight{
            get { return 25; }
        }

        #endregion

        #region - Zeichenroutinen -

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip,
                                         bool active, bool over, bool focus){
            // Rows without an appointment are left undrawn, not even filled.
            if (Appointment == null){
                return;
            }

            _renderer.IsTextDimmed = true;

            // A transparent category stays transparent. Otherwise the category colour is drawn
            // opaque when hovered or active and at alpha 120 of 255 when not.
            BackgroundColor = Appointment.CategoryObject.Color == Color.Transparent ? Color.Transparent :
                (over | active) ? Color.FromArgb(255, Appointment.CategoryObject.Color) :
                                    Color.FromArgb(120, Appointment.CategoryObject.Color);
            if (IsBookingTimeBlock && !ShowDate) {
                BackgroundColor = Color.White;
            }
            // Text is undimmed only for a hovered or active row with a coloured category.
            if ((over | active)){
                if (Appointment.CategoryObject.Color == Color.Transparent) {
                    ForegroundColor = Color.Gray;
                } else {
                    ForegroundColor = Color.White;
                    _renderer.IsTextDimmed = false;
                }
            }

            var brush = new SolidBrush(BackgroundColor);

            g.FillRectangle(brush, clip);

            // Content is inset 4 px on the left and right and 2 px at the top and bottom.
            var rectangleWithPadding = new Rectangle(clip.X + 4, clip.Y + 2, clip.Width - 8,
                (clip.Height - 4));

            RenderAppointment(g, rectangleWithPadding, Appointment, true, TeamMember);
        }


        /// <summary>
        /// Everything goes on one line of LinesRectHeight: the time range first, then the title
        /// starting right after the measured width of the time text.
        /// </summary>
        protected void DrawStartTimeAndTitle(Graphics graphics, Rectangle bounds){
            var rectangle = new Rectangle(bounds.X, bounds.Y, bounds.Width, LinesRectHeight);
            var timeContent =
                (ShowDate ? Appointment.Begin.Date.ToString(LocalizationProperties.LocalizedShortDatePattern)+" " : "")
                + Appointment.Begin.ToShortTimeString() + " - " +
                Appointment.End.ToShortTimeString();
            GUITools.DrawText(graphics, rectangle, ContentAlignment.MiddleLeft, timeContent, TimeFont, false,
                ForegroundColor,
                BackgroundColor);

            var fullTitle = string.Empty;
            if (TeamMember != null) {
                fullTitle = TeamMember.DisplayName + ": ";
            }
            // The team member prefix is drawn only together with a non-empty concrete title.
            if (!string.IsNullOrEmpty(Appointment.ConcreteTitle)){
                fullTitle += Appointment.ConcreteTitle;
                var titleHeight = graphics.MeasureString(fullTitle, TitleFont).Height;
                var timeWidth = (int)graphics.MeasureString(timeContent, TimeFont).Width;
                // Keeps room at the right for DrawMoreInfo's name box, four icon-font heights wide
                // or two with ShowDate. With a 300 px row, 90 px of time text and a 13 px icon
                // font, the title gets 300 - 90 - 52 = 158 px, never below 0.
                var reservedRight = IsBookingTimeBlock ? (ShowDate ? 2 : 4) * IconFontHeight : 0;
                var titleRectangle = new Rectangle(bounds.X + timeWidth, bounds.Y,
                    System.Math.Max(0, bounds.Width - timeWidth - reservedRight), LinesRectHeight);
                GUITools.DrawText(graphics, titleRectangle, ContentAlignment.MiddleLeft, fullTitle, TitleFont, false,
                    ForegroundColor,
                    BackgroundColor);
            }
        }

        protected void DrawMoreInfo(Graphics graphics, Rectangle bounds){
            // A team member missing from the search cache yields an empty name.
            var person = AppointmentSearchService.Instance.GetCachedTeamMember(Appointment.TeamMemberId);
            var text = person != null ? person.DisplayName : "";
            if (ShowDate) {
                text = ApplicationHelperTools.GetInitials(text);
                // The box is two icon-font heights wide, flush with the right edge of the bounds.
                var rectangle3 = new Rectangle(bounds.Right - IconFontHeight - IconFontHeight, bounds.Y,
                    IconFontHeight + IconFontHeight,
                    LinesRectHeight);
                GUITools.DrawText(graphics, rectangle3, ContentAlignment.MiddleLeft, text, IconFont, false,
                    ForegroundColor,
                    BackgroundColor);
            } else {
                text = ApplicationHelperTools.GetShortenedFirstName(text);
                // Four icon-font heights wide at the right edge, the space DrawStartTimeAndTitle
                // keeps free when ShowDate is off.
                var rectangle3 = new Rectangle(bounds.Right - IconFontHeight - IconFontHeight - IconFontHeight-IconFontHeight, bounds.Y,
                    IconFontHeight + IconFontHeight+IconFontHeight+IconFontHeight,
                    LinesRectHeight);
                GUITools.DrawText(graphics, rectangle3, ContentAlignment.MiddleLeft, text, IconFont, false,
                    ForegroundColor,
                    BackgroundColor);
            }
        }

        #endregion - Zeichenroutinen -

        #region private Methoden

        private void RenderAppointment(Graphics g, Rectangle rectangleWithPadding, Appointment appointment, bool v,
            ITeamMember teamMember) {
            // A work shift is marked by a 3 px stripe in its category colour along the right edge.
            if (WorkShift != null) {
                using (var brush = new SolidBrush(WorkShift.Category.Color)) {
                    g.FillRectangle(brush,
                        rectangleWithPadding.Right - 3, rectangleWithPadding.Y, 3,
                        rectangleWithPadding.Height);
                }
            }

            ForegroundColor = Color.Black;

            // Backgrounds with brightness below 0.3 on the 0 to 1 scale get white text, all others
            // black.
            if (BackgroundColor.GetBrightness() < 0.3) {
                ForegroundColor = Color.White;
            }

            // The name is drawn before the time and title, and only for booking time blocks.
            if (IsBookingTimeBlock) {
                DrawMoreInfo(g, rectangleWithPadding);
            }

            DrawStartTimeAndTitle(g, rectangleWithPadding);
        }

        #endregion
    }
}
