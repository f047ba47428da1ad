/*
 * Shows one customer's details in a cockpit tile and lets staff act on that customer without
 * leaving it. It draws the header, photo, upcoming appointment and reminders itself, and rebuilds
 * its action buttons whenever data arrives. SetTile stores the owning tile and calls RefreshData,
 * which passes the tile's customer, reminders, image and check-in data to SetData. SetData clears
 * the old child controls, lays out the buttons and reminder hit rectangles, builds the title and
 * repaints. Mouse moves and clicks are resolved against the stored rectangles. Changes are
 * reported through the DataChanged and CheckInChanged events.
 */
namespace EvmeVio.GUI.Controls.Cockpit
{
    using Group = EvmeVio.Application.DataObjects.Group;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using EvmeVio.Application;
    using EvmeVio.Application.Actions;
    using EvmeVio.Application.BackOffice;
    using EvmeVio.Application.Broker;
    using EvmeVio.Application.Calendar;
    using EvmeVio.Application.Calendar.Services;
    using EvmeVio.Application.CustomerRelationManagement;
    using EvmeVio.Application.Database;
    using EvmeVio.Application.DataObjects;
    using EvmeVio.Application.Dongle;
    using EvmeVio.Application.Reminder;
    using EvmeVio.Application.SyncServices;
    using EvmeVio.Application.SyncServices.TrainingFeedback;
    using EvmeVio.Application.Tools.Email;
    using EvmeVio.GUI.Controls.CalendarControls;
    using EvmeVio.GUI.Controls.Common.PopupControls;
    using EvmeVio.GUI.Controls.Customer;
    using EvmeVio.GUI.Controls.Customer.Addons;
    using EvmeVio.GUI.Controls.Reminder;
    using EvmeVio.GUI.Style;
    using EvmeVio.GUI.Style.Controls;
    using EvmeVio.GUI.Style.Controls.Toolbar;
    using CreateAppointmentEventArgs = EvmeVio.GUI.Controls.Actions.CreateAppointmentEventArgs;
    using ReminderConfiguration = EvmeVio.Application.Reminder.Configuration;

    public class CockpitCustomerInformation : UserControl
    {
        /// <summary>
        /// Layout values are in design pixels at 120 DPI; they are passed through the
        /// ControlExtensions AutoScale helpers before use. Buttons sit one ButtonHeight apart and
        /// wrap to a new column once y would pass MaxYForButtons.
        /// </summary>
        private const int ButtonHeight = 50;
        private const int ButtonYOffset = 20;
        private const int ButtonColumnWidth = 120;
        private const int MaxYForButtons = 270;
        private const int ToolbarButtonWidth = 110;
        private const int RightBarWidth = 160;

        /// <summary>
        /// Latest check-in and check-out records from the tile. OnPaint shows the "last check-in"
        /// text only when _checkInData is not null, and its presence also pushes the check-in
        /// buttons down 15 pixels.
        /// </summary>
        private CustomerCheckInOut _checkInData;
        /// <summary>
        /// Cached "at least one check-in unit is open". When it is true, TestCheckInUnits returns
        /// at once without asking CRMAddonHelper.
        /// </summary>
        private bool _checkInsAvailable;
        private CustomerCheckInOut _checkOutData;
        private Image _image;
        /// <summary>
        /// Hover state: _isMouseOverItem says whether the pointer is over a reminder or the
        /// appointment row, and _mouseOverItem holds that row's rectangle. The rectangle doubles as
        /// the key into _reminderItemsHook.
        /// </summary>
        private bool _isMouseOverItem;
        private Rectangle _mouseOverItem;
        private EvmeVioRadioButtonPanel _panelAttendance;
        private RadioButton _rbAppointmentAttendenceNoButton;
        private RadioButton _rbAppointmentAttendenceYesButton;
        private IJournaledReminderItem[] _reminderItems;
        /// <summary>
        /// Maps each scaled hit rectangle to the reminder drawn in it. CreateReminderItemsHook
        /// rebuilds it, and DrawReminderItems, OnMouseMove and OnMouseClick read it. It stays null
        /// until the first build, which switches off hover handling.
        /// </summary>
        private Dictionary<Rectangle, IJournaledReminderItem> _reminderItemsHook;
        private string _titleText;
        /// <summary>
        /// Right edge, in design pixels, of the last button column CreateActionButtons used. The
        /// separator line and the reminder area start 10 pixels to its right.
        /// </summary>
        private int RightBorderOfButtons;
        /// <summary>
        /// Scaled rectangle of the "next appointment" row. CreateReminderItemsHook sets it only
        /// when an upcoming appointment exists.
        /// </summary>
        private Rectangle _upcomingAppointmentRect;
        public EventHandler CheckupFinihed;
        private EvmeVioToolbarButton AddToHistoryButton;
        private EvmeVioToolbarButton ButtonAddReminder;
        private EvmeVioToolbarButton _checkin;
        private EvmeVioToolbarButton _checkout;
        private Appointment _upcomingAppointment;
        /// <summary>
        /// Separate flag so that a null lookup result also counts as cached. Without it, a customer
        /// with no upcoming appointment would hit AppointmentService on every paint.
        /// </summary>
        private bool _upcomingAppointmentHasValue;
        private IContainer components;

        /// <summary>
        /// Sets owner-drawn, double-buffered painting and adds the single LinkLabel. SetData leaves
        /// LinkLabels in place, so this link survives every rebuild.
        /// </summary>
        public CockpitCustomerInformation()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _titleText = string.Empty;

            // Location uses Width just after InitializeComponent, the 549-pixel design width, so
            // the link starts at x = 549 - 160 = 389. The Top|Right anchor then keeps it at that
            // distance from the right edge.
            var productColor = EvmeVioStyle.GetProductColor(ColorGraduations.Percent100);
            var customerOverviewLink = new LinkLabel
            {
                Text = Localization.Application.Cockpit_ToCustomerOverview,
                ForeColor = productColor,
                BackColor = ColorTranslator.FromHtml("#fafafa"),
                ActiveLinkColor = productColor,
                LinkColor = productColor,
                VisitedLinkColor = productColor,
                Size = ControlExtensions.AutoScaleSize(this, new Size(ButtonColumnWidth, 40), AutoScaleDimensions),
                TextAlign = ContentAlignment.MiddleLeft,
                Location = ControlExtensions.AutoScalePoint(this, new Point(Width - RightBarWidth, MaxYForButtons), AutoScaleDimensions),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                Font = new Font(EvmeVioStyle.DefaultText.FontFamily, 12f, FontStyle.Regular),
                LinkBehavior = LinkBehavior.HoverUnderline
            };
            // Clicking the link hands the customer to the module broker and chooses the main-data
            // view before switching to the "administration" menu. The view must be chosen first so
            // it applies when that menu opens.
            customerOverviewLink.LinkClicked += (sender, args) =>
            {
                ModuleBroker.Instance.LastSelectedCustomer = SelectedCustomer;
                CustomerView.PreferredView = CustomerViews.MainData;
                EvmeVioUI.Instance.GoToMainMenu("administration", null);
            };
            Controls.Add(customerOverviewLink);
        }

        public CustomerTile Owner { get; private set; }

        public Customer SelectedCustomer { get; private set; }

        /// <summary>
        /// Loads the customer's upcoming appointment on first read and caches it until SetData
        /// clears the flag. It reads Owner.Customer, so SetTile must have run first.
        /// ProcessUpcomingAppointmentClickedEvent can replace the cached value with the tile's
        /// related appointment.
        /// </summary>
        public Appointment UpcomingAppointment
        {
            get
            {
                if (!_upcomingAppointmentHasValue)
                {
                    _upcomingAppointment = AppointmentService.GetUpcomingAppointment(Owner.Customer.Internal.InternalId);
                    _upcomingAppointmentHasValue = true;
                }

                return _upcomingAppointment;
            }
        }

        public event EventHandler DataChanged;

        public event EventHandler CheckInChanged;

        protected virtual void OnDataChanged()
        {
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnCheckInChanged()
        {
            CheckInChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Repaints the whole surface each time: background, border, two separator lines, the
        /// 60-pixel header with the title, the round photo, last check-in text, reminder rows and
        /// an arrow. Child controls (buttons, labels, the attendance panel) draw themselves on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            graphics.Clear(Color.FromArgb(255, 248, 248, 248));

            using (var borderPen = new Pen(EvmeVioStyle.EvmeVio_Product))
            {
                graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            }

            using (var separatorPen = new Pen(EvmeVioStyle.Gray_20))
            {
                // The first line is the vertical divider 10 pixels right of the button columns.
                // The second runs from y = 170 down along the right bar, under the photo.
                graphics.DrawLine(separatorPen,
                    ControlExtensions.AutoScalePoint(this, new Point(RightBorderOfButtons + 10, 0), AutoScaleDimensions),
                    new Point(ControlExtensions.AutoScaleWidth(this, RightBorderOfButtons + 10, AutoScaleDimensions), Height - ControlExtensions.AutoScaleHeight(this, 2, AutoScaleDimensions)));
                graphics.DrawLine(separatorPen,
                    ControlExtensions.AutoScalePoint(this, new Point(Width - 170, 170), AutoScaleDimensions),
                    new Point(ControlExtensions.AutoScaleWidth(this, Width - 170, AutoScaleDimensions), Height - ControlExtensions.AutoScaleHeight(this, 2, AutoScaleDimensions)));
            }

            var headerRect = new Rectangle(0, 0, Width, ControlExtensions.AutoScaleHeight(this, 60, AutoScaleDimensions));
            using (var headerBrush = new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations.Percent100)))
            {
                graphics.FillRectangle(headerBrush, headerRect);
            }

            var titleRect = new Rectangle(0, 0, Width - ControlExtensions.AutoScaleWidth(this, 180, AutoScaleDimensions), ControlExtensions.AutoScaleHeight(this, 60, AutoScaleDimensions));
            using (var titleBrush = new SolidBrush(EvmeVioStyle.Background))
            using (var titleFont = new Font(EvmeVioStyle.DefaultText.FontFamily, 12f, FontStyle.Regular))
            {
                var titleSize = graphics.MeasureString(_titleText, titleFont, titleRect.Width);
                // Shortens the title until it fits the header. Each pass cuts at the last comma
                // and adds "...". The "..." stays on, so the next LastIndexOf finds an earlier
                // comma, e.g. "Ann Lee, Gold, yoga, swim" → "Ann Lee, Gold, yoga..." → "Ann Lee,
                // Gold...". It stops when the text fits or no comma is left. _titleText itself is
                // overwritten, so the short form persists until SetData builds a new title.
                if (_titleText.Contains(','))
                {
                    while (graphics.MeasureString(_titleText, titleFont, titleRect.Width).Height > titleRect.Height)
                    {
                        if (!_titleText.Contains(','))
                        {
                            break;
                        }

                        _titleText = _titleText.Substring(0, _titleText.LastIndexOf(',')) + "...";
                    }

                    // The text may have changed in the loop, so it is measured again before
                    // positioning.
                    titleSize = graphics.MeasureString(_titleText, titleFont, titleRect.Width);
                }

                var titlePosition = EvmeVioRenderer.GetContentPosition(titleSize, titleRect, new Padding(ButtonYOffset), ContentAlignment.MiddleLeft);
                graphics.DrawString(_titleText, titleFont, titleBrush, titlePosition);
            }

            // Photo circle: 140×140 design pixels at the top of the right bar. Its left edge lines
            // up with the check-in buttons and labels below it.
            var imageBounds = new RectangleF(
                Width - ControlExtensions.AutoScaleWidth(this, RightBarWidth, AutoScaleDimensions),
                ControlExtensions.AutoScaleHeight(this, ButtonYOffset, AutoScaleDimensions),
                ControlExtensions.AutoScaleWidth(this, 140, AutoScaleDimensions),
                ControlExtensions.AutoScaleHeight(this, 140, AutoScaleDimensions));
            // A customer photo is clipped into a circle over a filled background and ringed with a
            // 2-pixel gray border. With no photo, a generic customer icon is drawn in the same
            // circle.
            if (_image != null)
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (var backgroundBrush = new SolidBrush(EvmeVioStyle.Background))
                {
                    graphics.FillEllipse(backgroundBrush, imageBounds);
                }

                EvmeVioRenderer.RenderRoundedImage(graphics, imageBounds, EvmeVioStyle.Background, _image);
                using (var imageBorderPen = new Pen(EvmeVioStyle.Gray_20, 2f))
                {
                    graphics.DrawEllipse(imageBorderPen, new RectangleF(imageBounds.X - 1f, imageBounds.Y - 1f, imageBounds.Width + 1f, imageBounds.Height + 1f));
                }
            }
            else
            {
                EvmeVioRenderer.RenderRoundedIcon(graphics, imageBounds, GUITools.GetImage("internal::icon_customer_light", false), EvmeVioStyle.Background, EvmeVioStyle.Gray_10);
            }

            if (_checkInData != null)
            {
                using (var textBrush = new SolidBrush(EvmeVioStyle.Gray_90))
                {
                    graphics.DrawString(
                        string.Format(Localization.Application.Cockpit_LastCheckIn, _checkInData.Created.ToShortDateString()),
                        EvmeVioStyle.DefaultText,
                        textBrush,
                        Width - ControlExtensions.AutoScaleWidth(this, RightBarWidth, AutoScaleDimensions),
                        ControlExtensions.AutoScaleHeight(this, 165, AutoScaleDimensions));
                }
            }

            // The same active-configuration test guards the creation of the reminder rectangles in
            // SetData.
            if (ReminderConfiguration.GetConfiguration(false).IsActive)
            {
                DrawReminderItems(graphics);
            }

            graphics.SmoothingMode = SmoothingMode.None;
            // The arrow icon id gets a suffix from the current license's product identifier. When
            // no application instance exists, the plain id is used.
            var arrowImage = GUITools.GetImage("internal::icon_arrowright" + (EvmeVioApplication.Instance == null ? "" : "_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier), false);
            if (arrowImage != null)
            {
                graphics.DrawImage(arrowImage, ControlExtensions.AutoScaleWidth(this, Width - 30, AutoScaleDimensions), ControlExtensions.AutoScaleHeight(this, 280, AutoScaleDimensions));
            }
        }

        /// <summary>
        /// Draws the "next appointment" row first and then every reminder stored in
        /// _reminderItemsHook. Each row's colour reflects hover and due state. Nothing is drawn
        /// until the rectangles have been built, including the appointment row.
        /// </summary>
        private void DrawReminderItems(Graphics graphics)
        {
            if (_reminderItemsHook == null)
            {
                return;
            }

            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            // A row counts as hovered when its rectangle equals _mouseOverItem; hovered rows are
            // drawn in the product colour.
            var over = _upcomingAppointmentRect == _mouseOverItem;
            var color = over ? EvmeVioStyle.GetProductColor(ColorGraduations.Percent100) : EvmeVioStyle.Gray_50;
            if (UpcomingAppointment != null)
            {
                DrawItem(graphics, _upcomingAppointmentRect, string.Format(Localization.Application.Cockpit_NextAppointment + "\r\n{0}", UpcomingAppointment.ConcreteTitle), color, UpcomingAppointment.ActualBegin, over);
            }

            foreach (var rect in _reminderItemsHook.Keys)
            {
                over = rect == _mouseOverItem;
                var item = _reminderItemsHook[rect];
                var text = ReminderItemHelper.GetItemDisplayName(item);
                // Reminders with an appointment already given, or marked for follow-up, show their
                // follow-up date; all others show their due date.
                var date = item.Status == (int)ReminderItemStatus.AppointmentGiven || item.Status == (int)ReminderItemStatus.FollowUp ? item.FollowUpDate : item.DueDate;
                if (over)
                {
                    color = EvmeVioStyle.GetProductColor(ColorGraduations.Percent100);
                }
                else
                {
                    switch (item.GetDisplayType())
                    {
                        case 1: // due today (EvmeVio.Application.Reminder.DisplayType)
                            color = EvmeVioStyle.Yellow;
                            break;
                        case 0: // due later
                            color = EvmeVioStyle.Green;
                            break;
                        default:
                            color = EvmeVioStyle.Red;
                            break;
                    }
                }

                DrawItem(graphics, rect, text, color, date, over);
            }
        }

        /// <summary>
        /// Splits the row into a square date box on the left, ButtonHeight scaled wide, and a text
        /// area for the rest. The date box is filled with the background and drawn by RenderDate in
        /// the state colour. The text is measured against the text width minus 20 design pixels and
        /// vertically centred with a 10-pixel left padding.
        /// </summary>
        private void DrawItem(Graphics graphics, Rectangle rect, string text, Color color, DateTime date, bool over)
        {
            var dateRect = new Rectangle(rect.X, rect.Y, ControlExtensions.AutoScaleWidth(this, ButtonHeight, AutoScaleDimensions), rect.Height);
            var textRect = new Rectangle(rect.X + dateRect.Width, rect.Y, rect.Width - dateRect.Width, rect.Height);
            using (var backgroundBrush = new SolidBrush(EvmeVioStyle.Background))
            {
                graphics.FillRectangle(backgroundBrush, dateRect);
            }

            EvmeVioRenderer.RenderDate(graphics, color, dateRect, date, true);
            using (var textBrush = new SolidBrush(over ? EvmeVioStyle.GetProductColor(ColorGraduations.Percent100) : EvmeVioStyle.Gray_90))
            using (var textFont = new Font(EvmeVioStyle.DefaultText.FontFamily, 9.75f, FontStyle.Regular))
            {
                var textPosition = EvmeVioRenderer.GetContentPosition(
                    graphics.MeasureString(text, textFont, textRect.Width - ControlExtensions.AutoScaleWidth(this, ButtonYOffset, AutoScaleDimensions)),
                    textRect,
                    new Padding(ControlExtensions.AutoScaleWidth(this, 10, AutoScaleDimensions)),
                    ContentAlignment.MiddleLeft);
                graphics.DrawString(text, textFont, textBrush, textPosition);
            }
        }

        /// <summary>
        /// Entry point for a tile. Owner must be set before RefreshData, because everything
        /// downstream reads Owner.Customer.
        /// </summary>
        public void SetTile(CustomerTile tile)
        {
            Owner = tile;
            RefreshData();
        }

        /// <summary>
        /// Asks the tile to reload, then pushes its current data into SetData. When the tile has no
        /// customer, the control is disabled and keeps showing whatever it showed before.
        /// </summary>
        public void RefreshData()
        {
            Owner.RefreshCustomerData();
            if (Owner.Customer == null)
            {
                Enabled = false;
                return;
            }

            SetData(Owner.Customer, Owner.ReminderItems, Owner.Image, Owner.CheckInData, Owner.CheckOutData);
        }

        /// <summary>
        /// Replaces all customer state and rebuilds the layout. A null reminder array becomes an
        /// empty one, so the reminder code always has an array to work with. Clearing the
        /// appointment flag makes the next UpcomingAppointment read query again for the new
        /// customer.
        /// </summary>
        public void SetData(Customer customer, IJournaledReminderItem[] reminderItems, Image customerImage, CustomerCheckInOut checkInData, CustomerCheckInOut checkOutData)
        {
            _reminderItems = reminderItems ?? new IJournaledReminderItem[0];
            _checkInData = checkInData;
            _checkOutData = checkOutData;
            _upcomingAppointmentHasValue = false;
            SelectedCustomer = customer;
            // Controls from an earlier SetData call are removed before the buttons are added
            // again.
            foreach (var control in Controls.Cast<Control>().Where(c => !(c is LinkLabel)).ToList())
            {
                Controls.Remove(control);
                control.Dispose();
            }

            // The attendance panel was just disposed with the other children; clearing the field
            // lets RefreshAppointmentDataPanel skip it when no new panel is made.
            _panelAttendance = null;
            // Buttons must be laid out first, because the reminder grid starts right of the width
            // they return.
            RightBorderOfButtons = CreateActionButtons();
            if (ReminderConfiguration.GetConfiguration(false).IsActive)
            {
                CreateReminderItemsHook(RightBorderOfButtons + 10);
            }

            // A category that cannot be found gives a null display name, and an empty string is
            // used in its place. Keyword commas get a following space so the title can wrap at
            // them.
            var categoryName = EvmeVioApplication.Instance.CRM.GetCustomerCategory(customer.CRMInformation.CRMCategoryId)?.DisplayName;
            var keywords = customer.AdditionalInfo.Keywords.Replace(",", ", ");
            _titleText = string.Format(Localization.Application.Cockpit_TileHeadline, customer.GivenName, customer.Name, categoryName ?? "", keywords);
            // When the third-to-last character is a comma, the last three characters are dropped.
            // This trims a trailing separator the headline format leaves. The title must be at
            // least three characters long here.
            if (_titleText[_titleText.Length - 3] == ',')
            {
                _titleText = _titleText.Substring(0, _titleText.Length - 3);
            }

            // The control owns the image it shows. The previous one is disposed before the new one
            // is taken, and any exception from that disposal is ignored.
            try
            {
                _image?.Dispose();
                _image = null;
            }
            catch
            {
            }

            _image = customerImage;
            Invalidate(true);
        }

        /// <summary>
        /// Advances y by one button before each placement, so with a start of 20 the first button
        /// lands at 70. Buttons go at 70, 120, 170, 220 and 270. The sixth would be at 320, which
        /// is past 270, so it restarts at y = 70 in the next column, 120 pixels to the right.
        /// </summary>
        private void PositionNextButtonLogic(ref int y, ref int xOffset)
        {
            y += ButtonHeight;
            if (y > MaxYForButtons)
            {
                y = 70;
                xOffset += ButtonColumnWidth;
            }
        }

        /// <summary>
        /// Adds the action buttons in a fixed order, then the check-in controls and either the
        /// attendance panel or the remaining-check-ins label. It returns the right edge of the last
        /// column used: one column gives 0 + 120 = 120, two give 240. With no current user or
        /// customer, no controls are added and 0 is returned.
        /// </summary>
        private int CreateActionButtons()
        {
            if (EvmeVioApplication.Instance.UserManager.GetCurrentUser() == null)
            {
                return 0;
            }

            if (Owner?.Customer == null)
            {
                return 0;
            }

            var xOffset = 0;
            var y = ButtonYOffset;
            // The calendar button needs the setting to be exactly true; a missing setting hides
            // it. The workout check below hides the button only for an explicit false.
            if ((bool?)EvmeVioApplication.Instance["EnableCalendar"] == true)
            {
                AddAppointmentButton(ref y, ref xOffset);
            }

            if (UserRights.Current.CanEditCheckUps)
            {
                AddCheckUpButton(ref y, ref xOffset);
            }

            if (UserRights.Current.CanEditWorkouts && (bool?)EvmeVioApplication.Instance["enableWorkout"] != false)
            {
                AddWorkoutButton(ref y, ref xOffset);
            }

            if (Owner.Customer?.IsLanvaRio3User ?? false)
            {
                AddUploadDocumentToLanvaRioButton(ref y, ref xOffset);
            }

            if (EnableChatButton())
            {
                AddChatButton(ref y, ref xOffset);
            }

            AddNewReminderButton(ref y, ref xOffset);
            AddAddToHistoryButton(ref y, ref xOffset);
            if (BackOfficeConfiguration.Instance.EnableQuickBuyButtons)
            {
                AddQuickBuyButton(ref y, ref xOffset);
            }

            // Check-in controls sit in the right bar starting at y = 170. They move to 185 when a
            // last check-in exists, so the date text drawn at 165 is not covered.
            y = 170;
            if (_checkInData != null)
            {
                y += 15;
            }

            y = AddCheckInOutButtons(y);
            // With a related appointment, the right bar shows the present/absent toggles and the
            // open-unit cache is filled. Without one, it shows the remaining-check-ins counter
            // when that applies.
            if (Owner.RelatedAppointment != null)
            {
                _panelAttendance = CreateAppointmentDataPanel(Width - ButtonColumnWidth, y, SelectedCustomer);
                Controls.Add(_panelAttendance);
                CheckForOpenCheckins();
            }
            else
            {
                CreateCheckInRemainingLabel(y);
            }

            return xOffset + ButtonColumnWidth;
        }

        private void AddWorkoutButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            var workoutButton = CreateToolbarButton(xOffset + 10, y, "icon_workout", Localization.Common.Button_Workout);
            workoutButton.Click += (sender, args) => ExecuteWorkout();
            Controls.Add(workoutButton);
        }

        private void AddCheckUpButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            var checkUp = CreateToolbarButton(xOffset + 10, y, "icon_checkup", Localization.Common.Button_CheckUp);
            checkUp.Click += (sender, args) => ExecuteCheckup(checkUp);
            Controls.Add(checkUp);
        }

        private void AddUploadDocumentToLanvaRioButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            var uploadButton = CreateToolbarButton(xOffset + 10, y, "icon_upload", Localization.Application.Cockpit_Button_MCDocumentUpload);
            uploadButton.Click += (sender, args) => LanvaRioDocumentUpload();
            Controls.Add(uploadButton);
        }

        /// <summary>
        /// Attaches a single PDF to the customer's LanvaRio account.
        /// </summary>
        private void LanvaRioDocumentUpload()
        {
            // Lets the user pick one existing PDF and rejects files above 15 MiB (15 × 1024 × 1024
            // = 15,728,640 bytes). The warning shows the size in MiB with at most one decimal,
            // e.g. "16.5". Each upload gets a new GUID as its document id and the current team
            // member's display name as its author.
            var openFileDialog = new OpenFileDialog
            {
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "pdf",
                Multiselect = false,
                Filter = "(*.pdf)|*.pdf",
                Title = "PDF-Datei anhängen"
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var pdfFile = new FileInfo(openFileDialog.FileName);
            if (pdfFile.Length > 15L * 1024 * 1024)
            {
                ApplicationHelperTools.ShowConfirm(string.Format(Localization.Application.GroupMailDialog_FileSizeWarning, (pdfFile.Length / (1024.0 * 1024.0)).ToString("#.#")));
                return;
            }

            var documentId = Guid.NewGuid().ToString();
            if (Owner.Customer.IsLanvaRio3User)
            {
                var author = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).DisplayName;
                TrainingFeedbackService.UploadDocument(pdfFile.FullName, Owner.Customer, GetDocumentType(pdfFile), pdfFile.Name, author, documentId, true, true, true);
            }
        }

        /// <summary>
        /// Ignores the file and returns the same document type for every upload.
        /// </summary>
        private DocumentType GetDocumentType(FileInfo pdfFile)
        {
            return DocumentType.sonstiges;
        }

        /// <summary>
        /// Highlights the button while the "CreateAppointment" action runs, passing the customer
        /// and the button as arguments. The callback removes the highlight and opens the
        /// "organization" menu only when the result asks to switch to the calendar.
        /// </summary>
        private void AddAppointmentButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            var appointment = CreateToolbarButton(xOffset + 10, y, "icon_appointment", Localization.Common.Button_Appointment);
            appointment.Click += (sender, args) =>
            {
                appointment.IsSelected = true;
                EvmeVioUI.Instance.RunAction("CreateAppointment", (IAction action, ActionEventArgs result) =>
                {
                    appointment.IsSelected = false;
                    var createAppointmentResult = result as CreateAppointmentEventArgs;
                    if (createAppointmentResult != null && createAppointmentResult.SwitchToCalendar)
                    {
                        EvmeVioUI.Instance.GoToMainMenu("organization", null);
                    }
                }, new object[] { SelectedCustomer, appointment });
            };
            Controls.Add(appointment);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||. The button shows when the customer has an API id and a
        /// connected API link, or when the customer is a LanvaRio 3 user and MC sync is enabled.
        /// </summary>
        private bool EnableChatButton()
        {
            return EvmeVioApi.Instance.Enabled
                   && SelectedCustomer != null
                   && !string.IsNullOrEmpty(SelectedCustomer.ApiId)
                   && EvmeVioApi.Instance.GetCustomerApiConnectionState(Owner.Customer) == EvmeVioApiConnectionState.Connected
                   || Owner.Customer.IsLanvaRio3User && MCSyncService.Config.Enabled;
        }

        /// <summary>
        /// Each button adder follows the same pattern: advance the layout position, create the
        /// button at the column's x plus 10, hook its click and add it to Controls.
        /// </summary>
        private void AddChatButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            var chatButton = CreateToolbarButton(xOffset + 10, y, "icon_chat", Localization.Application.Cockpit_Chat);
            chatButton.Visible = true;
            chatButton.Click += (sender, args) => RunChat(chatButton);
            Controls.Add(chatButton);
        }

        /// <summary>
        /// On VTC instances no reminder button is made, so ButtonAddReminder stays null or keeps an
        /// earlier, already-disposed button.
        /// </summary>
        private void AddNewReminderButton(ref int y, ref int xOffset)
        {
            if (EvmeVioApplication.Instance.IsVTC)
            {
                return;
            }

            PositionNextButtonLogic(ref y, ref xOffset);
            ButtonAddReminder = CreateToolbarButton(xOffset + 10, y, "icon_tasks", Localization.Application.Cockpit_AddReminder);
            ButtonAddReminder.Visible = true;
            ButtonAddReminder.Click += (sender, args) => AddReminder();
            Controls.Add(ButtonAddReminder);
        }

        private void AddAddToHistoryButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            AddToHistoryButton = CreateToolbarButton(xOffset + 10, y, "icon_fax", Localization.Application.Cockpit_AddHistoryEntryButton);
            AddToHistoryButton.Visible = true;
            AddToHistoryButton.Click += (sender, args) => AddFileItem();
            Controls.Add(AddToHistoryButton);
        }

        /// <summary>
        /// Fills _checkInsAvailable from the customer's open "CheckIns" units, so a later check-in
        /// can skip the unit check.
        /// </summary>
        private void CheckForOpenCheckins()
        {
            var openCheckIns = CRMAddon.GetOpenUnitCount(Owner.Customer, "CheckIns");
            _checkInsAvailable = openCheckIns > 0;
        }

        private void AddQuickBuyButton(ref int y, ref int xOffset)
        {
            PositionNextButtonLogic(ref y, ref xOffset);
            var quickBuy = CreateToolbarButton(xOffset + 10, y, "icon_fax", Localization.Application.CustomerView_DirektkaufButton);
            quickBuy.Anchor = Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // The customer is checked again at click time, since the tile can lose its customer
            // after the button was made.
            quickBuy.Click += (sender, args) =>
            {
                if (Owner == null || Owner.Customer == null)
                {
                    return;
                }

                quickBuy.IsSelected = true;
                ShowBuyNowPopup(quickBuy);
            };
            Controls.Add(quickBuy);
        }

        /// <summary>
        /// Opens a chat for the selected customer in a 637×500 popup under the button. The chat is
        /// closed when the popup closes. Initialize runs only after the popup is shown.
        /// </summary>
        private void RunChat(Button callingButton)
        {
            var chatControl = new ChatControl(SelectedCustomer);
            var popup = new Popup(chatControl)
            {
                Size = ControlExtensions.AutoScaleSize(this, new Size(637, 500), AutoScaleDimensions)
            };
            popup.Closed += (o, args) => chatControl.Close();
            popup.Show(callingButton);
            chatControl.Initialize();
        }

        /// <summary>
        /// Adds the counter label only when check-in is in use and the customer's check-ins are
        /// limited by units. The label's Name lets RefreshCheckInRemainingLabel find it through
        /// Controls. Its Paint handler draws a 40×39 circle centred in the label around the number.
        /// </summary>
        private int CreateCheckInRemainingLabel(int y)
        {
            if (!EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn || Owner.Customer.CRMInformation.CheckInRestriction != Customer.CheckInRestrictionType.RestrictionByUnit)
            {
                return y;
            }

            var checkInRemainingLabel = new Label
            {
                Name = "CheckInRemainingLabel",
                Location = new Point(Width - ControlExtensions.AutoScaleWidth(this, RightBarWidth, AutoScaleDimensions), y),
                Size = ControlExtensions.AutoScaleSize(this, new Size(150, 40), AutoScaleDimensions),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 14f),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                BackColor = Color.FromArgb(255, 249, 249, 249)
            };
            checkInRemainingLabel.Paint += (sender, args) =>
            {
                var label = sender as Label;
                if (label == null)
                {
                    return;
                }

                var bounds = label.ClientRectangle;
                using (var circlePen = new Pen(EvmeVioStyle.Gray_50))
                {
                    args.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    args.Graphics.DrawEllipse(circlePen,
                        bounds.X + bounds.Width / 2 - ControlExtensions.AutoScaleWidth(this, ButtonYOffset, AutoScaleDimensions) - 1,
                        bounds.Y + bounds.Height / 2 - ControlExtensions.AutoScaleHeight(this, ButtonYOffset, AutoScaleDimensions),
                        ControlExtensions.AutoScaleWidth(this, 40, AutoScaleDimensions),
                        ControlExtensions.AutoScaleHeight(this, 39, AutoScaleDimensions));
                    args.Graphics.SmoothingMode = SmoothingMode.Default;
                }
            };
            Controls.Add(checkInRemainingLabel);
            RefreshCheckInRemainingLabel();
            y += ControlExtensions.AutoScaleHeight(this, 40, AutoScaleDimensions);
            return y;
        }

        /// <summary>
        /// Places check-in and check-out buttons at the same spot in the right bar. Only one is
        /// visible at a time, chosen by IsCheckedIn. The check-out button is added only when
        /// check-out is enabled. Customers denied check-in get a red message label instead. When
        /// check-in is not in use nothing is added and y comes back unchanged; otherwise y moves
        /// past what was added.
        /// </summary>
        private int AddCheckInOutButtons(int y)
        {
            var checkInConfiguration = EvmeVioApplication.Instance.CRM.CheckIn.Configuration;
            if (checkInConfiguration.UseCheckIn && !Owner.Customer.CRMInformation.CheckInDenied)
            {
                _checkin = CreateToolbarButton(Width - RightBarWidth + 25, y, "icon_checkin", Localization.Common.Button_CheckIn);
                _checkout = CreateToolbarButton(Width - RightBarWidth + 25, y, "icon_checkout", Localization.Common.Button_CheckOut);
                _checkin.Left = Width - ControlExtensions.AutoScaleWidth(this, RightBarWidth - 25, AutoScaleDimensions);
                _checkout.Left = _checkin.Left;
                _checkin.Anchor = Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _checkout.Anchor = Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _checkin.Click += CheckInOutCustomer;
                var isCheckedIn = SelectedCustomer.IsCheckedIn;
                _checkin.Visible = !isCheckedIn;
                Controls.Add(_checkin);
                if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckOut)
                {
                    _checkout.ButtonStyle = EvmeVioButtonStyle.Secondary;
                    _checkout.IsSelected = true;
                    _checkout.Visible = isCheckedIn;
                    // Checks out through the automatic path when automatic check-in is configured,
                    // otherwise by saving a CheckOut record. It then swaps the buttons back and
                    // raises both change events.
                    _checkout.Click += (sender, args) =>
                    {
                        if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutomaticCheckIn)
                        {
                            EvmeVioApplication.Instance.CRM.CheckIn.ProcessAutoCheckOutForCustomer(SelectedCustomer);
                        }
                        else
                        {
                            EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(SelectedCustomer, CheckInOutType.CheckOut);
                        }

                        _checkout.Visible = false;
                        _checkin.Visible = true;
                        OnDataChanged();
                        OnCheckInChanged();
                    };
                    Controls.Add(_checkout);
                }

                y += ControlExtensions.AutoScaleHeight(this, ButtonHeight, AutoScaleDimensions);
            }
            else if (checkInConfiguration.UseCheckIn && Owner.Customer.CRMInformation.CheckInDenied)
            {
                var checkInDeniedLabel = new Label
                {
                    Name = "CheckInDeniedLabel",
                    Location = new Point(Width - ControlExtensions.AutoScaleWidth(this, RightBarWidth, AutoScaleDimensions), y),
                    Size = ControlExtensions.AutoScaleSize(this, new Size(150, 40), AutoScaleDimensions),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Font.FontFamily, 10f),
                    ForeColor = EvmeVioStyle.Red,
                    Text = Localization.Application.Cockpit_CheckInDeniedMessage
                };
                checkInDeniedLabel.Anchor = Anchor = AnchorStyles.Top | AnchorStyles.Right;
                checkInDeniedLabel.BackColor = Color.FromArgb(255, 249, 249, 249);
                Controls.Add(checkInDeniedLabel);
                y += ControlExtensions.AutoScaleHeight(this, 40, AutoScaleDimensions);
            }

            return y;
        }

        /// <summary>
        /// Blocks the check-in when units are required and none can be used. Otherwise it records
        /// the check-in, reloads the customer by id so SelectedCustomer reflects the new state,
        /// refreshes its reminders and the unit counter, and stores a new check-in record dated
        /// now.
        /// </summary>
        private void CheckInOutCustomer(object sender, EventArgs args)
        {
            if (Owner.Customer.CRMInformation.CheckInRestriction == Customer.CheckInRestrictionType.RestrictionByUnit && !TestCheckInUnits())
            {
                return;
            }

            if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.AutomaticCheckIn)
            {
                EvmeVioApplication.Instance.CRM.CheckIn.ProcessAutoCheckInForCustomer(SelectedCustomer);
            }
            else
            {
                EvmeVioApplication.Instance.CRM.CheckIn.SaveCheckInOutForCustomer(SelectedCustomer, CheckInOutType.CheckIn);
            }

            SelectedCustomer = Customer.GetCustomerById(SelectedCustomer.Internal.InternalId);
            EvmeVioApplication.Instance.Reminder.RefreshReminderItems(SelectedCustomer);
            RefreshCheckInRemainingLabel();
            _checkInData = new CustomerCheckInOut { CheckInOutDate = DateTime.Now };
            // With check-out enabled the buttons swap. Without it the check-in button just hides,
            // and a repaint updates the last check-in text.
            if (EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckOut)
            {
                _checkin.Visible = false;
                _checkout.Visible = true;
            }
            else
            {
                _checkin.Visible = false;
                Invalidate();
            }

            OnDataChanged();
            OnCheckInChanged();
        }

        private bool TestCheckInUnits()
        {
            if (_checkInsAvailable)
            {
                return true;
            }

            return CRMAddonHelper.TestCheckInUnits(Owner.Customer);
        }

        /// <summary>
        /// Rereads the open "CheckIns" count into the counter label and refreshes the cached
        /// availability. It picks green above 3, yellow for 1 to 3 and red for 0 or less; e.g. 2
        /// open units gives yellow. It does nothing for customers without unit restrictions or when
        /// the label was not created.
        /// </summary>
        private void RefreshCheckInRemainingLabel()
        {
            if (Owner.Customer.CRMInformation.CheckInRestriction != Customer.CheckInRestrictionType.RestrictionByUnit)
            {
                return;
            }

            var checkInRemainingLabel = Controls["CheckInRemainingLabel"] as Label;
            if (checkInRemainingLabel == null)
            {
                return;
            }

            var openCheckIns = CRMAddon.GetOpenUnitCount(Owner.Customer, "CheckIns");
            checkInRemainingLabel.Text = openCheckIns.ToString(CultureInfo.InvariantCulture);
            ForeColor = openCheckIns > 3 ? EvmeVioStyle.Green : openCheckIns > 0 ? EvmeVioStyle.Yellow : EvmeVioStyle.Red;
            _checkInsAvailable = openCheckIns > 0;
        }

        /// <summary>
        /// The broker customer and preferred view are set before the menu switch so the
        /// administration module opens on this customer's workout view; the workout then starts for
        /// the tile's customer.
        /// </summary>
        private void ExecuteWorkout()
        {
            ModuleBroker.Instance.LastSelectedCustomer = SelectedCustomer;
            CustomerView.PreferredView = CustomerViews.Workout;
            EvmeVioUI.Instance.GoToMainMenu("administration", null);
            EvmeVioUI.Instance.StartWorkout(Owner.Customer, this, null);
        }

        /// <summary>
        /// Runs a single check-up when there is no related appointment or only one booked
        /// participant. Otherwise it collects attending participants whose customer record still
        /// loads. No such customers gives a message; exactly one gives a single check-up; two or
        /// more are put in a temporary group with a fresh id, named after the appointment's
        /// category and begin.
        /// </summary>
        private void ExecuteCheckup(EvmeVioToolbarButton checkUp)
        {
            checkUp.IsSelected = true;
            if (Owner.RelatedAppointment == null || Owner.RelatedAppointment.GetNumberOfBookedParticipants() == 1)
            {
                ExecuteSingleCheck(checkUp, SelectedCustomer);
                return;
            }

            var presentCustomers = Owner.RelatedAppointment.Participants
                .Where(customerRel => customerRel.HasAttended.GetValueOrDefault(false))
                .Select(customerRel => Customer.GetCustomerById(customerRel.CustomerId))
                .Where(customer => customer != null)
                .ToList();
            if (presentCustomers.Count == 0)
            {
                EvmeVioUI.Instance.ShowConfirm(this, Localization.Application.CockpitError_NoCustomerPresent);
                return;
            }

            var customersToCheck = GetCustomersForGroupCheck(presentCustomers);
            if (customersToCheck.Count == 0)
            {
                EvmeVioUI.Instance.ShowConfirm(this, Localization.Application.CockpitError_NoCustomersToCheck);
                return;
            }

            if (customersToCheck.Count == 1)
            {
                ExecuteSingleCheck(checkUp, customersToCheck[0]);
                return;
            }

            var appointment = Owner.RelatedAppointment;
            var group = new Group
            {
                Internal = new GroupInternal { InternalId = ApplicationHelperTools.CreateId() },
                Description = string.Format(Localization.Application.Cockpit_GroupDescriptor, appointment.CategoryObject.Title, appointment.ActualBegin.ToShortDateString(), appointment.ActualBegin.ToShortTimeString()),
                Name = string.Format(Localization.Application.Cockpit_GroupName, appointment.CategoryObject.Title)
            };
            foreach (var customer in customersToCheck)
            {
                group.AddCustomer(customer, false);
            }

            ExecuteGroupCheck(checkUp, group);
        }

        /// <summary>
        /// After the "DoGroupCheckUp" action ends, the callback clears the highlight, raises
        /// CheckupFinihed and preselects the related appointment for the cockpit before going home.
        /// </summary>
        private void ExecuteGroupCheck(EvmeVioToolbarButton checkUp, Group group)
        {
            EvmeVioUI.Instance.RunAction("DoGroupCheckUp", (IAction action, ActionEventArgs result) =>
            {
                checkUp.IsSelected = false;
                CheckupFinihed?.Invoke(this, EventArgs.Empty);
                CockpitView.PreselectedAppointment = Owner.RelatedAppointment;
                EvmeVioUI.Instance.GoToMainMenu("home", null);
            }, new object[] { group, checkUp });
        }

        /// <summary>
        /// Returns the present customers as given, with no filtering.
        /// </summary>
        private IList<Customer> GetCustomersForGroupCheck(List<Customer> customers)
        {
            return customers;
        }

        /// <summary>
        /// After "DoCheckUp", a successful result opens the checked customer's documents in
        /// administration; any other result returns to the home menu.
        /// </summary>
        private void ExecuteSingleCheck(EvmeVioToolbarButton checkUp, Customer customer)
        {
            EvmeVioUI.Instance.RunAction("DoCheckUp", (IAction action, ActionEventArgs result) =>
            {
                checkUp.IsSelected = false;
                CheckupFinihed?.Invoke(this, EventArgs.Empty);
                if (result.Success)
                {
                    ModuleBroker.Instance.LastSelectedCustomer = customer;
                    CustomerView.PreferredView = CustomerViews.Documents;
                    EvmeVioUI.Instance.GoToMainMenu("administration", null);
                    return;
                }

                EvmeVioUI.Instance.GoToMainMenu("home", null);
            }, new object[] { customer, checkUp });
        }

        /// <summary>
        /// Builds the present/absent radio pair for this customer's participation in the related
        /// appointment. The participant may be null when the customer is not in the list. The panel
        /// is disabled for finished appointments. The two buttons are kept in fields so
        /// SetAppointmentAttendance and RefreshAppointmentDataPanel can set them later.
        /// </summary>
        private EvmeVioRadioButtonPanel CreateAppointmentDataPanel(int x, int y, Customer customer)
        {
            var container = new Container();
            var panel = new EvmeVioRadioButtonPanel(container);
            var yesButton = new EvmeVioRadioButton(container);
            var noButton = new EvmeVioRadioButton(container);
            var participant = Owner.RelatedAppointment.Participants.FirstOrDefault(p => p.CustomerId == customer.Internal.InternalId);

            panel.BackColor = Color.Transparent;
            panel.Buttons = new[] { yesButton, noButton };
            panel.Controls.Add(yesButton);
            panel.Controls.Add(noButton);
            panel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            panel.ForeColor = Color.FromArgb(99, 99, 99);
            panel.Location = ControlExtensions.AutoScalePoint(this, new Point(x, y), AutoScaleDimensions);
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel.Name = "appointmentButtons";
            panel.RadioButtonStyle = EvmeVioRadioButtonStyle.ImageButton;
            panel.SelectedIndex = -1;
            panel.Size = ControlExtensions.AutoScaleSize(this, new Size(Width - RightBarWidth, 40), AutoScaleDimensions);
            panel.TabIndex = 0;
            panel.Enabled = !Owner.RelatedAppointment.IsFinished;

            yesButton.Appearance = Appearance.Button;
            yesButton.CheckedImage = null;
            yesButton.Cursor = Cursors.Hand;
            yesButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            yesButton.Location = new Point(0, 0);
            yesButton.Name = "rbYes";
            yesButton.OverImage = null;
            yesButton.RadioButtonStyle = EvmeVioRadioButtonStyle.ImageButton;
            yesButton.ShowText = false;
            yesButton.Size = ControlExtensions.AutoScaleSize(this, new Size(75, 40), AutoScaleDimensions);
            yesButton.TabIndex = 0;
            yesButton.TabStop = true;
            yesButton.Text = Localization.Common.Present;
            yesButton.TextAlign = ContentAlignment.MiddleCenter;
            yesButton.UseVisualStyleBackColor = true;
            yesButton.ImageId = "icon_clientpresenceyes";
            // Initial state comes from the nullable HasAttended: true checks "yes", false checks
            // "no", and null leaves both unchecked. Checked is set before CheckedChanged is
            // hooked, so this first setting saves nothing.
            yesButton.Checked = participant?.HasAttended == true;
            yesButton.CheckedChanged += (sender, args) => SetAppointmentAttendance(sender, participant, true);
            _rbAppointmentAttendenceYesButton = yesButton;

            noButton.Appearance = Appearance.Button;
            noButton.CheckedImage = null;
            noButton.Cursor = Cursors.Hand;
            noButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            noButton.Location = ControlExtensions.AutoScalePoint(this, new Point(75, 0), AutoScaleDimensions);
            noButton.Name = "rbNo";
            noButton.OverImage = null;
            noButton.RadioButtonStyle = EvmeVioRadioButtonStyle.ImageButton;
            noButton.ShowText = false;
            noButton.Size = ControlExtensions.AutoScaleSize(this, new Size(75, 40), AutoScaleDimensions);
            noButton.TabIndex = 0;
            noButton.TabStop = true;
            noButton.Text = Localization.Common.NotPresent;
            noButton.TextAlign = ContentAlignment.MiddleCenter;
            noButton.UseVisualStyleBackColor = true;
            noButton.ImageId = "icon_clientpresenceno";
            noButton.Checked = participant?.HasAttended == false;
            noButton.CheckedChanged += (sender, args) => SetAppointmentAttendance(sender, participant, false);
            _rbAppointmentAttendenceNoButton = noButton;

            return panel;
        }

        /// <summary>
        /// Radio changes fire CheckedChanged on both the button being cleared and the one being
        /// set. Only the newly checked button is acted on. Without a participant nothing is saved.
        /// </summary>
        private void SetAppointmentAttendance(object sender, AppointmentCustomerRelation participant, bool attendet)
        {
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            if (participant == null)
            {
                return;
            }

            var category = Owner.RelatedAppointment.CategoryObject;
            // Marking present on a category tied to a CRM add-on books one unit at the
            // appointment's begin first. If booking fails, "yes" is unchecked and attendance is
            // left unchanged.
            if (attendet
                && !string.IsNullOrEmpty(category.RelatedCRMAddonType)
                && !CRMAddonHelper.BookUnit(participant.Customer, category.RelatedCRMAddonType, Owner.RelatedAppointment.ActualBegin, null))
            {
                _rbAppointmentAttendenceYesButton.Checked = false;
                return;
            }

            participant.HasAttended = attendet;
            Owner.RelatedAppointment.UpdateSingleParticipantAttendance(participant, -1);
        }

        /// <summary>
        /// Takes design coordinates and scales position and the 110×40 size. Callers pass the
        /// column x plus 10 so buttons sit inside their 120-pixel column.
        /// </summary>
        private EvmeVioToolbarButton CreateToolbarButton(int x, int y, string iconId, string text)
        {
            var button = new EvmeVioToolbarButton();
            button.Width = ControlExtensions.AutoScaleWidth(this, ToolbarButtonWidth, AutoScaleDimensions);
            button.Height = ControlExtensions.AutoScaleHeight(this, 40, AutoScaleDimensions);
            button.TextAlign = ContentAlignment.MiddleCenter;
            button.CenterText = true;
            button.Left = ControlExtensions.AutoScaleWidth(this, x, AutoScaleDimensions);
            button.Top = ControlExtensions.AutoScaleHeight(this, y, AutoScaleDimensions);
            button.Text = text;
            button.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            return button;
        }

        /// <summary>
        /// The number of reminder columns and the width of the last column depend on Width, so the
        /// hit rectangles are rebuilt on every resize.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            CreateReminderItemsHook(RightBorderOfButtons + 10);
        }

        /// <summary>
        /// Lays reminders out in a grid from design y = 70, after sorting a copy of the items. The
        /// upcoming appointment takes slot 0 when present. Columns = max(int((Width - (leftBorder +
        /// 160)) / 240), 1); e.g. at Width 549 with leftBorder 130, (549 - 290) / 240 gives 1
        /// column. Each slot is 240 wide and 50 tall. The last column stretches to the right bar.
        /// Items that would reach the bottom edge and every item after them are left out.
        /// </summary>
        private void CreateReminderItemsHook(int leftBorder)
        {
            if (_reminderItems == null)
            {
                return;
            }

            _reminderItemsHook = new Dictionary<Rectangle, IJournaledReminderItem>();
            var sortedItems = new List<IJournaledReminderItem>(_reminderItems);
            ReminderItemHelper.SortReminderItemsList(sortedItems);
            const int top = 70;
            var occupiedSlots = 0;
            if (UpcomingAppointment != null)
            {
                _upcomingAppointmentRect = ControlExtensions.AutoScaleRectangle(this, new Rectangle(leftBorder + 10, top, 230, 40), AutoScaleDimensions);
                occupiedSlots++;
            }

            var columns = Math.Max((int)((Width - (leftBorder + RightBarWidth)) / 240f), 1);
            var defaultSize = new Size(230, 40);
            for (var index = 0; index < sortedItems.Count; index++)
            {
                // Slot numbers continue after the appointment row. With one column and an
                // appointment, the first reminder is slot 1 at row 1, y = 70 + 50 = 120.
                var slot = occupiedSlots + index;
                var column = slot % columns;
                var row = slot / columns;
                var location = new Point(leftBorder + 10 + 240 * column, top + ButtonHeight * row);
                var size = columns - 1 == column ? new Size(Width - RightBarWidth - location.X, 40) : defaultSize;
                // Rows are added while their bottom stays above Height - 1. With Height 370, row 5
                // (y 320, bottom 360) fits and row 6 (y 370) stops the loop.
                if (location.Y + size.Height >= Height - 1)
                {
                    break;
                }

                _reminderItemsHook.Add(ControlExtensions.AutoScaleRectangle(this, new Rectangle(location, size), AutoScaleDimensions), sortedItems[index]);
            }
        }

        /// <summary>
        /// Reminder rectangles are tested before the appointment row. A hovered row is repainted on
        /// every move over it. Leaving all rows clears the hover and repaints once.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_reminderItemsHook == null)
            {
                return;
            }

            var hoveredItems = _reminderItemsHook.Keys.Where(rect => rect.Contains(e.Location));
            if (hoveredItems.Any())
            {
                _isMouseOverItem = true;
                _mouseOverItem = hoveredItems.FirstOrDefault();
                Invalidate();
                base.OnMouseMove(e);
                return;
            }

            if (_upcomingAppointmentRect != Rectangle.Empty && _upcomingAppointmentRect.Contains(e.Location))
            {
                _isMouseOverItem = true;
                _mouseOverItem = _upcomingAppointmentRect;
                Invalidate();
                base.OnMouseMove(e);
                return;
            }

            if (_isMouseOverItem)
            {
                _isMouseOverItem = false;
                _mouseOverItem = Rectangle.Empty;
                Invalidate();
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Clicks outside any row go to the base handler. A click on the appointment row opens the
        /// appointment popup, and a click on a reminder row starts resolving that reminder.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!_isMouseOverItem)
            {
                base.OnMouseClick(e);
                return;
            }

            if (_upcomingAppointmentRect == _mouseOverItem)
            {
                ProcessUpcomingAppointmentClickedEvent();
                return;
            }

            if (_reminderItemsHook.ContainsKey(_mouseOverItem))
            {
                ProcessReminderItemClicked(_mouseOverItem);
            }
        }

        /// <summary>
        /// The tile's related appointment, when present, replaces the cached lookup. Begin and end
        /// are saved before editing so a moved appointment can be detected and reported.
        /// </summary>
        private void ProcessUpcomingAppointmentClickedEvent()
        {
            if (Owner != null && Owner.RelatedAppointment != null)
            {
                _upcomingAppointment = Owner.RelatedAppointment;
                _upcomingAppointmentHasValue = true;
            }

            if (UpcomingAppointment == null)
            {
                return;
            }

            var originalBegin = UpcomingAppointment.ActualBegin;
            var originalEnd = UpcomingAppointment.ActualEnd;
            var editAppointmentPopup = new EditAppointmentPopup(EvmeVioApplication.Instance.CalendarManager, UpcomingAppointment)
            {
                ShowEditButton = true,
                IsFinalized = UpcomingAppointment.IsFinished,
                IsParticipantMoveAllowed = false
            };
            var popup = new Popup(editAppointmentPopup);
            popup.Show(RectangleToScreen(_upcomingAppointmentRect));
            // On close with changes: apply the edits, save together with the added and removed
            // participants, and refresh the tile with RefreshData as callback. The attendance
            // toggles are then synced. Added participants get the appointment mail, and if begin
            // or end moved, all participants get the changed-appointment mail.
            popup.Closed += (s, ea) =>
            {
                if (!editAppointmentPopup.HasChanges)
                {
                    return;
                }

                editAppointmentPopup.UpdateAppointment();
                AppointmentService.SaveAppointmentWithParticipantLists(UpcomingAppointment, editAppointmentPopup.AddedParticipants, editAppointmentPopup.RemovedParticipants, false, "");
                Owner.RefreshTile(RefreshData);
                RefreshAppointmentDataPanel();
                if (editAppointmentPopup.AddedParticipants.Count > 0)
                {
                    AppointmentEditor.SendMailNotifications(EvmeVioApplication.Instance.CalendarManager, EmailTemplate.AppointmentType, editAppointmentPopup.AddedParticipants, UpcomingAppointment.CategoryObject, UpcomingAppointment, originalBegin, AllowedCalendarMethod.Publish);
                }

                if (UpcomingAppointment.ActualBegin != originalBegin || UpcomingAppointment.ActualEnd != originalEnd)
                {
                    AppointmentEditor.SendMailNotifications(EvmeVioApplication.Instance.CalendarManager, EmailTemplate.AppointmentChanged, UpcomingAppointment.Participants, UpcomingAppointment.CategoryObject, UpcomingAppointment, originalBegin, AllowedCalendarMethod.Publish);
                }
            };
            // The edit button closes the popup and opens the calendar editor for this appointment
            // in the "organization" menu.
            editAppointmentPopup.EditButtonClicked += (s, ea) =>
            {
                popup.Close();
                EvmeVioUI.Instance.GoToMainMenu("organization", control =>
                {
                    ((CalendarView)control).EditAppointment(UpcomingAppointment.ActualBegin, UpcomingAppointment.AppointmentId);
                });
            };
        }

        /// <summary>
        /// Syncs the radio pair with this customer's current HasAttended and enables the panel only
        /// for unfinished appointments. Null attendance clears both buttons. Setting Checked here
        /// raises CheckedChanged, which reaches SetAppointmentAttendance.
        /// </summary>
        private void RefreshAppointmentDataPanel()
        {
            if (_panelAttendance == null)
            {
                return;
            }

            _panelAttendance.Enabled = !UpcomingAppointment.IsFinished;
            foreach (var participant in UpcomingAppointment.Participants)
            {
                if (participant.CustomerId == SelectedCustomer.Internal.InternalId)
                {
                    _rbAppointmentAttendenceYesButton.Checked = participant.HasAttended.HasValue && participant.HasAttended.Value;
                    _rbAppointmentAttendenceNoButton.Checked = participant.HasAttended.HasValue && !participant.HasAttended.Value;
                }
            }
        }

        /// <summary>
        /// Places a hidden control over the clicked row to serve as the anchor for the reminder's
        /// resolve UI. The control is removed and disposed once Resolve returns. The callback
        /// raises DataChanged and repaints on success, and always clears the hover state.
        /// </summary>
        private void ProcessReminderItemClicked(Rectangle mouseOverItem)
        {
            var reminderItem = _reminderItemsHook[mouseOverItem];
            var anchorControl = new Control
            {
                Visible = false,
                Left = _mouseOverItem.Left,
                Top = _mouseOverItem.Top,
                Width = _mouseOverItem.Width,
                Height = _mouseOverItem.Height
            };
            Controls.Add(anchorControl);
            ((IResolvableReminderItem)reminderItem).Resolve(anchorControl, (item, success) =>
            {
                if (success)
                {
                    OnDataChanged();
                    Invalidate();
                }

                _isMouseOverItem = false;
                _mouseOverItem = Rectangle.Empty;
            });
            Controls.Remove(anchorControl);
            anchorControl.Dispose();
        }

        private void AddFileItem()
        {
            AddToHistoryButton.IsSelected = true;
            var entryControl = new CustomerEntryControl { Dock = DockStyle.Fill };
            ShowFileItemPopup(entryControl, null, AddToHistoryButton, Point.Empty);
        }

        private void AddReminder()
        {
            ButtonAddReminder.IsSelected = true;
            var addReminderControl = new CustomerAddReminderControl(Owner.Customer) { Dock = DockStyle.Fill };
            ShowAddReminderPopup(addReminderControl);
        }

        /// <summary>
        /// The popup's top-left is the button's screen position minus the popup control's size, so
        /// it opens up and to the left of the button. The button highlight is cleared when the
        /// popup closes.
        /// </summary>
        private void ShowBuyNowPopup(EvmeVioToolbarButton parentButton)
        {
            var buyNowControl = new CockpitBuyNowControl(Owner.Customer) { Dock = DockStyle.Fill };
            var popup = new Popup(buyNowControl);
            buyNowControl.CloseWindow += (o, args) => popup.Close(ToolStripDropDownCloseReason.CloseCalled);
            popup.Closed += (o, args) =>
            {
                if (parentButton != null)
                {
                    parentButton.IsSelected = false;
                }
            };
            if (parentButton != null)
            {
                var position = PointToScreen(parentButton.Location) - buyNowControl.Size;
                ((ToolStripDropDown)popup).Show(position);
                return;
            }

            ((ToolStripDropDown)popup).Show(new Point(0, 0));
        }

        /// <summary>
        /// The popup opens one button width left of the reminder button. On close with an OK result
        /// and a created reminder, that reminder is stored in a fresh database session. The
        /// customer's reminders are then refreshed, DataChanged is raised and the control repaints.
        /// </summary>
        private void ShowAddReminderPopup(CustomerAddReminderControl control)
        {
            var popup = new Popup(control);
            control.CloseWindow += (o, args) => popup.Close(ToolStripDropDownCloseReason.CloseCalled);
            popup.Closed += (o, args) =>
            {
                if (ButtonAddReminder != null)
                {
                    ButtonAddReminder.Enabled = true;
                }

                if (control.Result == DialogResult.OK && control.CreatedReminder != null)
                {
                    using (var session = new DatabaseSession())
                    {
                        control.CreatedReminder.StoreInDB(session.SessionId);
                    }

                    EvmeVioApplication.Instance.Reminder.RefreshReminderItems(Owner.Customer);
                    OnDataChanged();
                    Invalidate();
                }
            };
            if (ButtonAddReminder != null)
            {
                var position = PointToScreen(ButtonAddReminder.Location) - new Size(ButtonAddReminder.Width, 0);
                ((ToolStripDropDown)popup).Show(position);
                return;
            }

            ((ToolStripDropDown)popup).Show(new Point(0, 0));
        }

        /// <summary>
        /// Serves both new and existing history entries: a null item creates a journal entry for
        /// SelectedCustomer, otherwise the item is updated in place. The popup closes itself as
        /// soon as the control reports CreateEntry.
        /// </summary>
        private void ShowFileItemPopup(CustomerEntryControl control, CustomerFileEntry item, EvmeVioToolbarButton parent, Point altPosition)
        {
            var popup = new Popup(control);
            control.CreateEntryValueChanged += (o, args) =>
            {
                if (control.CreateEntry)
                {
                    popup.Close(ToolStripDropDownCloseReason.ItemClicked);
                }
            };
            popup.Closed += (o, args) =>
            {
                if (parent != null)
                {
                    parent.IsSelected = false;
                }

                if (!control.CreateEntry)
                {
                    return;
                }

                var entryText = control.EntryText;
                // An entry with no text is kept only when it has a headline and the history
                // configuration allows short entries; otherwise nothing is saved.
                if (string.IsNullOrEmpty(entryText)
                    && (string.IsNullOrEmpty(control.EntryHeadline) || !CustomerHistoryConfiguration.GetConfiguration().AllowShortHistoryEntries))
                {
                    return;
                }

                if (item == null)
                {
                    SelectedCustomer.AddJournalEntry(control.EntryHeadline, entryText, control.IsTherapyContent, false);
                    return;
                }

                item.Headline = control.EntryHeadline;
                item.DescriptionText = entryText;
                item.IsTherapyItem = control.IsTherapyContent;
                item.Update();
            };
            if (parent != null)
            {
                popup.Show(parent);
                return;
            }

            ((ToolStripDropDown)popup).Show(altPosition);
        }

        /// <summary>
        /// Disposes the designer container, then lets the base UserControl dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the design basis at 120 DPI with a size of 549×370. These are the
        /// AutoScaleDimensions and the starting Width and Height that the scaling helpers and the
        /// constructor's link position use.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(120f, 120f);
            AutoScaleMode = AutoScaleMode.Dpi;
            Font = new Font("Tahoma", 8.25f);
            Name = "CockpitCustomerInformation";
            Size = new Size(549, 370);
            ResumeLayout(false);
        }
    }
}
