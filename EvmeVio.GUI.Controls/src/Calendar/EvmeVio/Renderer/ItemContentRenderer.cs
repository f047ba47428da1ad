/*
 * Draws the text, icons and overlays inside one calendar appointment tile. Render reads the
 * Appointment from the item's Tag and picks a white or gray theme from the tile's background
 * brightness. It then lays out each of the item's rectangles in rows of roughly 24 pixels: start
 * time and title first, then the duration, participant, resource and note boxes, and from Y+52 the
 * team member, participant names or note text. The draw methods share state through fields set
 * beforehand: the current appointment, the theme and foreground colour, and the RenderNoteTeaser
 * flag, which the later steps clear or read. The public RenderAppointment overload sets the
 * appointment directly and keeps the theme and colour left by the last Render call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.SyncServices;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class ItemContentRenderer
    {
        #region Fields

        /// <summary>
        /// The appointment being drawn; replaced on every Render or RenderAppointment call and read
        /// by all draw methods.
        /// </summary>
        private Appointment _appointment;
        /// <summary>
        /// Optional team member whose display name is put in front of the title; only the public
        /// RenderAppointment overload sets it.
        /// </summary>
        private ITeamMember _teamMember;
        private bool _showEndTime;
        /// <summary>
        /// Lazily filled cache for BlockResyncWarning; null until first read, then kept for the
        /// lifetime of this renderer.
        /// </summary>
        private bool? _blockResyncWarning;
        /// <summary>
        /// Color.Empty means "not set", which makes the ForegroundColor getter fall back to black.
        /// </summary>
        private Color _foregroundColor = Color.Empty;
        #endregion Fields

        #region Constructor

        public ItemContentRenderer()
        {
            // Each renderer owns its own Font instances; callers may replace them through the
            // public properties.
            TitleFont = new Font(new FontFamily("Tahoma"), 8.25f, FontStyle.Bold);
            TimeFont = new Font(new FontFamily("Tahoma"), 9f, FontStyle.Regular);
            
            IconFont = new Font(new FontFamily("Tahoma"), 8.25f);
            ParticipantFont = new Font(new FontFamily("Tahoma"), 8.25f);
            NoteTeaserFont = new Font(new FontFamily("Tahoma"), 8.25f, FontStyle.Italic);
            RenderParticipants = true;
            RenderResourceIcon = true;
            RenderTeamMember = false;
            RenderNoteTeaser = true;
            IsTextDimmed = true;
            ItemPadding = new Padding(0);
        }

        #endregion Constructor

        #region Public Properties

        public Font TimeFont { get; set; }
        public Font TitleFont { get; set; }
        public Font IconFont { get; set; }
        public Font ParticipantFont { get; set; }
        public Font NoteTeaserFont { get; set; }
        public bool RenderParticipants { get; set; }
        public bool RenderResourceIcon { get; set; }
        public bool RenderTeamMember { get; set; }
        public bool RenderNoteTeaser { get; set; }
        public bool IsTextDimmed { get; set; }
        public bool IsInPlanningMode { get; set; }
        public bool IsTitleInSingleRow { get; set; }
        public bool IsResourceIconRenderedRight { get; set; }
        public Padding ItemPadding { get; set; }
        public WorkShift WorkShift { get; set; }

        public Color ForegroundColor
        {
            // Falls back to black while no colour has been assigned, so drawing before the first
            // Render still has a visible colour.
            get => _foregroundColor != Color.Empty ? _foregroundColor : Color.Black;
            set => _foregroundColor = value;
        }
        #endregion Public Properties

        #region Protected Properties

        /// <summary>
        /// The calendar item from the last Render call; DrawParticipantsIcon reads its IsDragging
        /// flag.
        /// </summary>
        protected CalendarItem Item { get; set; }
        protected Appointment Appointment => _appointment;
        protected ITeamMember TeamMember => _teamMember;
        protected bool ShowEndTime => _showEndTime;
        /// <summary>
        /// White when there is no appointment or category; otherwise the online booking colour
        /// takes precedence over the category colour. The same colour is used for the participant
        /// gradient, so that fade blends into the tile.
        /// </summary>
        protected Color BackgroundColor => (_appointment == null || _appointment.CategoryObject == null) ? Color.White : _appointment.OnlineBookingExtensions != null ? _appointment.OnlineBookingExtensions.Color : _appointment.CategoryObject.Color;
        protected bool IsWhiteThemeEnabled { get; set; }

        /// <summary>
        /// Height of one row of a tile (time, icons), 24 pixels: one time unit at 100% zoom, so a
        /// tile of a single unit is one row high.
        /// </summary>
        protected int Height => 24;

        #endregion Protected Properties

        #region Public Methods
        /// <summary>
        /// Renders an appointment with borders, icons and so forth.
        /// </summary>
        /// <param name="e">The item to render together with the graphics object to draw on.</param>
        public void Render(CalendarRendererItemBoundsEventArgs e)
        {
            // A null Tag also fails this check, so every later step may assume a non-null
            // Appointment.
            if (!(e.Item.Tag is Appointment))
            {
                throw new InvalidOperationException("No Appointment found in Tag Property.");
            }

            Item = e.Item;
            // Reset on every render because DrawTeamMember and DrawParticipants clear it, and a
            // value left from the previous tile would hide this tile's note.
            RenderNoteTeaser = true;
            _appointment = e.Item.Tag as Appointment;
            var isOnlineBooking = _appointment.IsOnlineBooked;
            // Background colours darker than a luminance of 210 switch to the white theme, which
            // means white text and the white icon variants. Lighter colours use the gray text and
            // the gray icons.
            IsWhiteThemeEnabled = BackgroundColor.GetLuminance() < 210;
            // The foreground colour set here is used for every pen and brush in the draw methods,
            // including the 50% alpha separator lines.
            ForegroundColor = IsWhiteThemeEnabled ? Color.White : EvmeVioStyle.Gray_90;
            
            // An item can report several rectangles; each one gets the full content and its own
            // overlays.
            List<Rectangle> rectangles = new List<Rectangle>(e.Item.GetAllBounds());

            foreach (var unpaddedRectangle in rectangles)
            {
                // Left/Top move the origin while Right/Bottom only shrink the size. For example,
                // bounds (10,10,100,50) with padding 2 on all sides become (12,12,98,48), so the
                // right and bottom edges stay at 110 and 60.
                var rectangle = new Rectangle(unpaddedRectangle.X + ItemPadding.Left, unpaddedRectangle.Y + ItemPadding.Top, unpaddedRectangle.Width - ItemPadding.Right, unpaddedRectangle.Height - ItemPadding.Bottom);

                RenderAppointment(e.Graphics, rectangle);

                // Overlays are drawn after the content so that their translucent fill tints the
                // text and icons beneath.
                if (_appointment.IsResyncRequired && !BlockResyncWarning)
                {
                    DrawSyncWarning(e.Graphics, rectangle);
                }

                // draw "isFinished"
                if (_appointment.IsFinished)
                {
                    DrawIsFinished(e.Graphics, rectangle);
                }
            }
        }

        /// <summary>
        /// True when the sync configuration has no ApplicationId; in that case the resync warning
        /// overlay is never drawn by this renderer.
        /// </summary>
        private bool BlockResyncWarning
        {
            get
            {
                if (!_blockResyncWarning.HasValue)
                {
                    // Evaluated on the first read only, so later changes to the sync configuration
                    // have no effect on an existing renderer.
                    _blockResyncWarning = string.IsNullOrEmpty(MCSyncService.Config.ApplicationId);
                }


                return _blockResyncWarning == null || _blockResyncWarning.Value;
            }
        }

        /// <summary>
        /// Entry point for drawing an appointment without a CalendarItem. It sets the end-time flag
        /// and team member, which Render itself leaves untouched, and the bounds are used as given
        /// without padding.
        /// </summary>
        public void RenderAppointment(Graphics graphics, Rectangle boundsWithPadding, Appointment appointment, bool showEndTime = false, ITeamMember teamMember = null)
        {
            _appointment = appointment;
            _showEndTime = showEndTime;
            _teamMember = teamMember;

            RenderAppointment(graphics, boundsWithPadding);
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Steps run top-down. Tiles 100 pixels wide or narrower stop after the title and show only
        /// the first participant name. Full tiles without a category stop after the duration.
        /// DrawNoteTeaser must come last because the team member and participant steps decide
        /// whether it runs.
        /// </summary>
        protected virtual void RenderAppointment(Graphics graphics, Rectangle boundsWithPadding)
        {
            DrawStartTimeAndTitle(graphics, boundsWithPadding);

            if (boundsWithPadding.Width <= 100)
            {
                DrawParticipantsSmallspace(graphics, boundsWithPadding);
                return;
            }

            DrawDuration(graphics, boundsWithPadding);

            if (_appointment == null || _appointment.CategoryObject == null)
            {
                return;
            }

            DrawIterationIndicator(graphics, boundsWithPadding);
            DrawParticipantsIcon(graphics, boundsWithPadding);
            DrawNoteIcon(graphics, boundsWithPadding);
            DrawResourceIcon(graphics, boundsWithPadding);

            if (RenderTeamMember)
            {
                DrawTeamMember(graphics, boundsWithPadding);
            }

            if (RenderParticipants)
            {
                DrawParticipants(graphics, boundsWithPadding);
            }

            DrawNoteTeaser(graphics, boundsWithPadding);
        }

        /// <summary>
        /// Draws Start Time and Title (takes care of rendering in one or two lines).
        /// </summary>
        protected virtual void DrawStartTimeAndTitle(Graphics graphics, Rectangle bounds)
        {
            // Below 100 pixels the time is dropped and the title starts at X+2. Otherwise the time
            // gets a 40 pixel column and the title starts at X+40. At exactly 100 pixels the
            // two-column title is used while RenderAppointment already takes the compact path.
            bool isTitleInSingleRow = bounds.Width < 100;
            Rectangle timeBounds = new Rectangle(bounds.X + 2, bounds.Y + 6, bounds.Width, 20);
            Rectangle appointmentTitleBounds = new Rectangle(bounds.X + (isTitleInSingleRow ? 2 : 40), bounds.Y + 6, bounds.Width - (isTitleInSingleRow ? 4 : 36), 24);

            // The start time is formatted by the localization tools; with _showEndTime the end is
            // appended in short time format, for example "start - 10:30".
            string start = global::EvmeVio.Localization.Tools.GetStartTimeString(_appointment.Begin);
            if (_showEndTime)
            {
                start = start + " - " + _appointment.End.ToShortTimeString();
            }

            if (!isTitleInSingleRow)
            {
                using (SolidBrush brush = new SolidBrush(ForegroundColor))
                {
                    graphics.DrawString(start, TimeFont, brush, timeBounds);
                }
            }

            //Define Title
            string title = string.Empty;
            if (_teamMember != null)
            {
                title = _teamMember.DisplayName + ": ";
            }

            // Separator under the first row at Y+24, in the foreground colour at alpha 128 of 255.
            using (Pen pen = new Pen(Color.FromArgb(128, ForegroundColor)))
            {
                graphics.DrawLine(pen, bounds.X, bounds.Y + 24, bounds.Right, bounds.Y + 24);
            }

            if (!string.IsNullOrEmpty(_appointment.ConcreteTitle))
            {
                title += _appointment.ConcreteTitle;

                // Measured without a width limit, so this is the height of one line. When the tile
                // is shorter than 6 pixels plus that height, the title is skipped entirely rather
                // than clipped.
                var height = graphics.MeasureString(title, TitleFont).Height;
                if (appointmentTitleBounds.Y + height > bounds.Y + bounds.Height)
                {
                    return;
                }

                //Draw Title
                using (SolidBrush brush = new SolidBrush(ForegroundColor))
                {
                    graphics.DrawString(title, TitleFont, brush, appointmentTitleBounds);
                }
            }
        }

        /// <summary>
        /// Marks both series templates and appointments that refer to a template through
        /// IterationTemplateId. It occupies the rightmost 30 pixels of the first row, with a
        /// vertical separator on its left edge.
        /// </summary>
        protected virtual void DrawIterationIndicator(Graphics graphics, Rectangle itemBounds)
        {
            if (!_appointment.IsIterationTemplate && string.IsNullOrEmpty(_appointment.IterationTemplateId))
            {
                return;
            }

            Rectangle iconBounds = new Rectangle(itemBounds.X + itemBounds.Width - 30, itemBounds.Y + 1, 30, 24);
            using (Pen pen = new Pen(Color.FromArgb(128, ForegroundColor)))
            {
                graphics.DrawLine(pen, iconBounds.X, iconBounds.Y, iconBounds.X, iconBounds.Y + 23);
            }
            var iconImageBounds = new Rectangle(iconBounds.X + 5, iconBounds.Y + 2, 20, 20);

            Bitmap iconImage = IsWhiteThemeEnabled ? Style.Properties.Resources.serientermin : Style.Properties.Resources.serientermin_grey;
            graphics.DrawImage(iconImage, iconImageBounds);

        }

        /// <summary>
        /// Draw Duration-Panel and Icon.
        /// </summary>
        protected virtual void DrawDuration(Graphics graphics, Rectangle bounds)
        {
            // The difference of End and Begin; it becomes negative if End is earlier than Begin.
            TimeSpan duration = _appointment.End - _appointment.Begin;
            // Total hours include whole days. For example, 1 h 5 min renders as "1:05" and 26 h
            // 5 min as "26:05".
            string timeString = string.Format("{0}:{1:00}", (int)duration.TotalHours, duration.Minutes);
            // Leftmost 60 pixels of the second row (Y+24 to Y+48); tiles shorter than 48 pixels
            // skip the whole box.
            Rectangle timeIconBounds = new Rectangle(bounds.X, bounds.Y + 24, 60, 24);
            Rectangle timeIconImageBounds = new Rectangle(timeIconBounds.X + 3, timeIconBounds.Y + 3, 20, 20);
            Rectangle timeStringBounds = new Rectangle(timeIconBounds.X + 14, timeIconBounds.Y + 1, timeIconBounds.Width - 15, timeIconBounds.Height);

            if (timeIconBounds.Bottom > bounds.Bottom) //Paint limit to avoid collision
            {
                return;
            }

            //Draw defaultRenderer.TimeIconBounds
            using (Pen pen = new Pen(Color.FromArgb(128, ForegroundColor)))
            {
                // Right border and bottom border of the duration box; each stops one pixel short
                // of the corner.
                graphics.DrawLine(pen, timeIconBounds.X + timeIconBounds.Width, timeIconBounds.Y + 1, timeIconBounds.X + timeIconBounds.Width, timeIconBounds.Y + timeIconBounds.Height - 1);
                graphics.DrawLine(pen, timeIconBounds.X, timeIconBounds.Y + timeIconBounds.Height, timeIconBounds.X + timeIconBounds.Width - 1, timeIconBounds.Y + timeIconBounds.Height);
            }

            //Draw clock icon
            Bitmap timeImage = IsWhiteThemeEnabled ? Style.Properties.Resources.uhr_termindauer : Style.Properties.Resources.uhr_termindauer_grey;
            graphics.DrawImage(timeImage, timeIconImageBounds);

            //Draw time string
            GUITools.DrawText(graphics, timeStringBounds, ContentAlignment.MiddleLeft, timeString, IconFont, false, ForegroundColor, BackgroundColor);
        }

        /// <summary>
        /// Darstellung des Participants Icons
        /// </summary> 
        protected virtual void DrawParticipantsIcon(Graphics graphics, Rectangle bounds)
        {
            // The participant box spans from X+60 to the icons on the right: 70 pixels are left
            // for the resource and note boxes, or 30 for the note box only. For example, a 200
            // pixel tile with resources gives 200 - 60 - 70 = 70 pixels.
            var isResourcesEnabled = EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources;
            var iconWidth = isResourcesEnabled ? 70 : 30;
            Rectangle participantsIconBounds = new Rectangle(bounds.X + 60, bounds.Y + 24, bounds.Width - 60 - iconWidth, 24);

            if (participantsIconBounds.Bottom > bounds.Bottom) //Only draw icon if enough space is available
            {
                return;
            }

            using (Pen pen = new Pen(Color.FromArgb(128, ForegroundColor)))
            {
                if (isResourcesEnabled)
                {
                    // The vertical divider on the right is drawn only when a resource box follows;
                    // otherwise the note box's area is adjacent.
                    graphics.DrawLine(pen, participantsIconBounds.X + participantsIconBounds.Width, participantsIconBounds.Y + 1, participantsIconBounds.X + participantsIconBounds.Width, participantsIconBounds.Y + participantsIconBounds.Height - 1);
                }
                graphics.DrawLine(pen, participantsIconBounds.X, participantsIconBounds.Y + participantsIconBounds.Height, participantsIconBounds.X + participantsIconBounds.Width - 1, participantsIconBounds.Y + participantsIconBounds.Height);
            }

            // The separator lines above are drawn for every category; only the icon and text
            // depend on HasParticipants.
            if (!_appointment.CategoryObject.HasParticipants)
                return;

            Rectangle personImageBounds = new Rectangle(participantsIconBounds.X + 5, participantsIconBounds.Y + 3, 20, 20);
            Rectangle participantsStringBounds = new Rectangle(participantsIconBounds.X + 25, participantsIconBounds.Y + 6, participantsIconBounds.Width - 25, 16);

            // A filled person icon when NumberOfParticipants is above zero, an empty one
            // otherwise, each in the white or gray theme variant.
            Bitmap participantsImage = (_appointment.NumberOfParticipants > 0) ?
                IsWhiteThemeEnabled ? Style.Properties.Resources.person_voll : Style.Properties.Resources.person_voll_grey :
                IsWhiteThemeEnabled ? Style.Properties.Resources.person_leer : Style.Properties.Resources.person_leer_grey;

            //Zeichne "Participants-String"
            string participantsString = _appointment.GetNumberOfBookedParticipants().ToString();
            // Text choice: a fixed category with a maximum of 1 and one booking shows that
            // customer's name; other fixed categories with a maximum show "booked / maximum", for
            // example "3 / 8"; non-fixed categories show the manually entered text; otherwise the
            // booked count remains.
            if ((_appointment.CategoryObject.IsFixedParticipants)
                && (_appointment.MaximumParticipants == 1)
                && (_appointment.GetNumberOfBookedParticipants() == 1))
            {
                //In the case of an Appointment with a Category which has IsFixedParticipant = true AND MaximumParticipants = 1, Show Name and Given Name of Customer with a booking
                AppointmentCustomerRelation customer = _appointment.Participants.First();
                // Name lookup order: linked customer record, then the stored full name, then the
                // email, and finally the localized unknown-customer text.
                if (customer.Customer != null)
                {
                    participantsString = LocalizationProperties.LocalizedCustomerFullName(customer.Customer.Name, customer.Customer.GivenName);
                }
                else
                    if (!string.IsNullOrEmpty(customer.CustomerFullName))
                {
                    participantsString = customer.CustomerFullName;
                }
                else
                {
                    participantsString = string.IsNullOrEmpty(customer.Email) ? Localization.Common.UnknownCustomer : customer.Email;
                }
            }
            else if (_appointment.CategoryObject.IsFixedParticipants && _appointment.MaximumParticipants > 0)
            {
                participantsString = string.Format("{0} / {1}", _appointment.GetNumberOfBookedParticipants(), _appointment.MaximumParticipants);
            }
            else if (_appointment.CategoryObject.HasParticipants && !_appointment.CategoryObject.IsFixedParticipants)
            {
                participantsString = _appointment.ManuallyEnteredNumberOfParticipants;
            }

            graphics.DrawImage(participantsImage, personImageBounds);

            //Zeichne "Participants-String"
            using (SolidBrush brush = new SolidBrush(ForegroundColor))
            {
                graphics.DrawString(participantsString, IconFont, brush, participantsStringBounds);

                // The right 30 pixels of the text area get a gradient from transparent to the tile
                // colour, fading long text out at the edge. The gradient is skipped while the item
                // is being dragged.
                if (!Item.IsDragging)
                {
                    Rectangle visualisationBounds = new Rectangle(participantsStringBounds.Right - 30, participantsStringBounds.Y, 30, participantsStringBounds.Height);
                    var categoryColor = _appointment.CategoryObject.Color;
                    if (_appointment.OnlineBookingExtensions != null)
                    {
                        categoryColor = _appointment.OnlineBookingExtensions.Color;
                    }

                    using (LinearGradientBrush visualisationBrush = new LinearGradientBrush(visualisationBounds, Color.Transparent, categoryColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                    {
                        graphics.FillRectangle(visualisationBrush, visualisationBounds);
                    }
                }
            }
        }

        protected virtual void DrawResourceIcon(Graphics graphics, Rectangle bounds)
        {
            // A 40 pixel box between the participant box and the 30 pixel note box on the right of
            // the second row.
            Rectangle resourceBounds = new Rectangle(bounds.X + bounds.Width - 70, bounds.Y + 24, 40, 24);
            if (resourceBounds.Bottom > bounds.Bottom) //Only draw icon if enough space is available
            {
                return;
            }

            var isResourcesEnabled = EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources;

            //Draw defaultRenderer.ResourceIconBounds
            using (Pen pen = new Pen(Color.FromArgb(128, ForegroundColor)))
            {
                // The right divider is drawn in every case; the bottom line only when resources
                // are enabled in the calendar configuration.
                graphics.DrawLine(pen, resourceBounds.X + resourceBounds.Width, resourceBounds.Y + 1, resourceBounds.X + resourceBounds.Width, resourceBounds.Y + resourceBounds.Height - 1);
                if (isResourcesEnabled)
                {
                    graphics.DrawLine(pen, resourceBounds.X, resourceBounds.Y + resourceBounds.Height, resourceBounds.X + resourceBounds.Width - 1, resourceBounds.Y + resourceBounds.Height);
                }
            }

            // Besides the RenderResourceIcon property and the configuration flag, an assigned
            // resource with an IconId is needed.
            if (!RenderResourceIcon || !isResourcesEnabled || _appointment.Resource == null || string.IsNullOrEmpty(_appointment.Resource.IconId))
            {
                return;
            }

            Rectangle resourceIconBounds = new Rectangle(resourceBounds.X + 10, resourceBounds.Y + 2, 20, 20);
            // The white theme looks the image up by WhiteIconId instead of IconId; a name that
            // yields no object ends the method without drawing.
            Bitmap resourceIconImage = (Bitmap)ResourceIcons.ResourceManager.GetObject(IsWhiteThemeEnabled? _appointment.Resource.WhiteIconId : _appointment.Resource.IconId);
            if (resourceIconImage == null)
            {
                return;
            }

            graphics.DrawImage(resourceIconImage, resourceIconBounds);

        }

        protected virtual void DrawNoteIcon(Graphics graphics, Rectangle bounds)
        {

            // Rightmost 30 pixels of the second row, below the series indicator; it needs a tile
            // at least 48 pixels tall.
            Rectangle iconBounds = new Rectangle(bounds.X + bounds.Width - 30, bounds.Y + 24, 30, 24);
            if (iconBounds.Bottom > bounds.Bottom) //Only draw icon if enough space is available
            {
                return;
            }

            //Darstellung von defaultRenderer.InfoIconBounds (Linie)
            using (Pen pen = new Pen(Color.FromArgb(128, ForegroundColor)))
            {
                // Bottom line of the note box at Y+48, matching the bottom borders of the other
                // second-row boxes.
                graphics.DrawLine(pen, iconBounds.X, iconBounds.Y + 24, iconBounds.X + iconBounds.Width, iconBounds.Y + 24);
            }

            // Either the internal note or the public notes is enough to show the information icon.
            if (string.IsNullOrEmpty(_appointment.Note) && string.IsNullOrEmpty(_appointment.PublicNotes))
            {
                return;
            }

            //Darstellung von defaultRenderer.InfoIconImageBounds (Icon)
            Rectangle iconImageBounds = new Rectangle(iconBounds.X + 5, iconBounds.Y + 2, 20, 20);
            Bitmap infoImage = IsWhiteThemeEnabled ? Style.Properties.Resources.informationen : Style.Properties.Resources.informationen_grey;
            graphics.DrawImage(infoImage, iconImageBounds);
        }

        /// <summary>
        /// Format TimeSpan for Display.
        /// </summary>
        public static string FormatDuration(TimeSpan duration)
        {
            // Strictly above 60 minutes the value is shown as clock time, e.g. 90 minutes gives
            // "01:30 Std."; exactly 60 minutes gives "60 Min.".
            if (duration.TotalMinutes > 60)
            {
                return new DateTime(duration.Ticks).ToString("HH:mm") + " Std.";
            }
            return duration.TotalMinutes.ToString() + " Min.";
        }

        /// <summary>
        /// Draws the assigned team member's name in the third row at Y+52; the tile needs at least
        /// 72 pixels of height.
        /// </summary>
        private void DrawTeamMember(Graphics graphics, Rectangle bounds)
        {
            Rectangle teamMemberBounds = new Rectangle(bounds.X, bounds.Y + 52, bounds.Width, 20);

            if (teamMemberBounds.Bottom > bounds.Bottom) //Paint limit to avoid collision
            {
                return;
            }

            // The name comes from the calendar view's team member cache; an appointment whose
            // TeamMemberId is not cached draws nothing and keeps the note teaser enabled.
            ITeamMember teamMember = CalendarView.TeamMemberCache.FirstOrDefault(tm => tm.TeamMemberId == _appointment.TeamMemberId);
            if (teamMember == null)
            {
                return;
            }

            // The name occupies the third row, so the note teaser is switched off for this tile.
            RenderNoteTeaser = false;
            GUITools.DrawText(graphics, teamMemberBounds, ContentAlignment.TopLeft, teamMember.DisplayName, TitleFont, false, ForegroundColor, BackgroundColor);
        }

        /// <summary>
        /// Compact layout for narrow tiles: only the first participant's name, below the title row.
        /// </summary>
        private void DrawParticipantsSmallspace(Graphics graphics, Rectangle bounds)
        {
            if ((_appointment.NumberOfParticipants == 0) || (_appointment.Participants.Count == 0))
            {
                return;
            }

            // The name area starts at Y+26 and ends 3 pixels above the bottom, and must be at
            // least 10 pixels high, so tiles under 39 pixels show nothing.
            if (bounds.Height - 29 < 10)
            {
                return;
            }

            Rectangle participantsBounds = new Rectangle(bounds.X + 2, bounds.Y + 26, bounds.Width - 4, bounds.Height - 29);

            if (_appointment.Participants.Count > 0)
            {
                // Unlike the wide layout there is no email or unknown-customer fallback; the
                // stored full name is used as it is.
                string users = _appointment.Participants[0].Customer != null ? LocalizationProperties.LocalizedCustomerFullName(_appointment.Participants[0].Customer.Name, _appointment.Participants[0].Customer.GivenName) : _appointment.Participants[0].CustomerFullName;

                using (SolidBrush brush = new SolidBrush(ForegroundColor))
                {
                    graphics.DrawString(users, ParticipantFont, brush, participantsBounds);
                }
            }
        }

        /// <summary>
        /// Darstellung der Participants-Users in regulären Itembounds.
        /// </summary>
        protected virtual void DrawParticipants(Graphics graphics, Rectangle bounds)
        {
            // Nothing is drawn when there are no participants, or when the single fixed
            // participant is already named in the icon row, unless an unknown-participants text
            // exists.
            if (((_appointment.NumberOfParticipants == 0)
                || ((_appointment.CategoryObject.IsFixedParticipants)
                    && (_appointment.MaximumParticipants == 1)
                    && (_appointment.GetNumberOfBookedParticipants() == 1)))
                && string.IsNullOrEmpty(_appointment.UnknownParticipantsString))
            {
                //im Falle einer Kategorie mit IsFixedUsers=true und MaximumUsers=1 ist bereits ein User eingetragen, muss aber nicht angezeigt werden, da hier bereits der Name des Users angezeigt wird
                return;
            }

            // Third row from Y+52 down to 3 pixels above the tile bottom.
            Rectangle participantsBounds = new Rectangle(bounds.X + 2, bounds.Y + 52, bounds.Width - 4, bounds.Height - 55);

            if (participantsBounds.Bottom > bounds.Bottom) //Paint limit to avoid collision
            {
                return;
            }

            StringBuilder users = new StringBuilder();

            // Each participant uses the same name fallback as DrawParticipantsIcon, joined with ",
            // ".
            foreach (AppointmentCustomerRelation customer in _appointment.Participants)
            {
                if (users.Length > 0)
                {
                    users.Append(", ");
                }

                if (customer.Customer != null)
                {
                    users.Append(LocalizationProperties.LocalizedCustomerFullName(customer.Customer.Name, customer.Customer.GivenName));
                }
                else if (!string.IsNullOrEmpty(customer.CustomerFullName))
                {
                    users.Append(customer.CustomerFullName);
                }
                else
                {
                    users.Append(string.IsNullOrEmpty(customer.Email) ? Localization.Common.UnknownCustomer : customer.Email);
                }
            }

            // The unknown-participants text is appended only after at least one name; with no
            // listed participants the text stays empty.
            if ((users.Length > 0) && (!string.IsNullOrEmpty(_appointment.UnknownParticipantsString)))
            {
                users.Append(", ");
                users.Append(_appointment.UnknownParticipantsString);
            }

            var height = graphics.MeasureString(users.ToString(), ParticipantFont, participantsBounds.Width).Height;
            // The participant list takes the third row, so the note teaser is suppressed for this
            // tile.
            RenderNoteTeaser = false;
            using (SolidBrush brush = new SolidBrush(ForegroundColor))
            {
                graphics.DrawString(users.ToString(), ParticipantFont, brush, participantsBounds);
            }
        }

        protected virtual void DrawNoteTeaser(Graphics graphics, Rectangle bounds)
        {
            // False after DrawTeamMember or DrawParticipants drew into the third row.
            if (!RenderNoteTeaser) return;

            using (SolidBrush brush = new SolidBrush(ForegroundColor))
            {
                // Same third row as the participants, ending 4 pixels above the tile bottom.
                Rectangle noteBounds = new Rectangle(bounds.X + 2, bounds.Y + 52, bounds.Width - 4, bounds.Height - 56);
                if (noteBounds.Bottom > bounds.Bottom) //Paint limit to avoid collision
                {
                    return;
                }
                graphics.DrawString(_appointment.Note, NoteTeaserFont, brush, noteBounds);

            }
        }


        /// <summary>
        /// Darstellung eines Icons bei nicht synchronisierten Terminen
        /// </summary>
        protected static void DrawSyncWarning(Graphics graphics, Rectangle bounds)
        {
            // Alpha 64 of 255 gives a light yellow wash over the tile; the error icon is placed 40
            // pixels from the right and 24 from the bottom edge.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, Color.Yellow)))
            {
                graphics.FillRectangle(brush, bounds);
            }
            graphics.DrawImage(Properties.Resources.error, bounds.Right - 40, bounds.Bottom - 24);
        }

        /// <summary>
        /// Darstellung eines Haken bei abgeschlossenen Terminen (z.b. Aufrechnung)
        /// </summary>
        protected static void DrawIsFinished(Graphics graphics, Rectangle bounds)
        {
            // Alpha 64 darkens the whole tile; the tick image sits in the bottom-right 24 by 24
            // pixel corner.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, Color.Black)))
            {
                graphics.FillRectangle(brush, bounds);
            }

            graphics.DrawImage(Properties.Resources.tick, bounds.Right - 24, bounds.Bottom - 24);
        }

        #endregion Protected Methods
    }
}
