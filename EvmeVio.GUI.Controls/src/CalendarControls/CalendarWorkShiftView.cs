/*
 * Hosts the work-shift planning calendar. The day panel comes from a CalendarDayPanelController
 * and sits below the toolbar; the week overview is a page loaded into the embedded browser from
 * the application's local HTTP service. The radio buttons switch between the two, swapping the
 * action bar between zoom actions and a print action. The constructor and SetActive both put the
 * shared CalendarState into planning mode with WorkShift mode before the panel is initialized. The
 * slim/full buttons store the choice on the current team member and re-layout the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;

    public partial class CalendarWorkShiftView : ActionForm
    {
        private readonly CalendarDayPanel _calendar;
        public static string PanelId = "planning";
        private readonly CalendarDayPanelController Controller = new CalendarDayPanelController();

        public CalendarWorkShiftView()
        {
            InitializeComponent();
            // Without an application instance the constructor stops here and _calendar stays null,
            // which is why OnResize and the Today handler test it.
            if (EvmeVioApplication.Instance == null) return;

            Init();

            CalendarState.Instance.IsInPlanningMode = true;
            CalendarState.Instance.Mode = CalendarMode.WorkShift;

            if (EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).CalendarDisplayMode ==
                           CalendarDisplayModes.SlimSize)
            {
                // Checking the slim button raises CalendarSlimModeChanged before _calendar is
                // assigned below, so that handler has to cope with a null panel.
                _rbSlimSizeView.Checked = true;
            }
            else 
            {
                _rbFullSizeView.Checked = true;
            }

            _calendar = Controller.View;
            _calendar.Location = new Point(40, 60);
            // The panel fills the rest of the control from (40, 60): at the designer size of 1201
            // by 628 it becomes 1161 by 568.
            _calendar.Width = Width - _calendar.Location.X;
            _calendar.Height = Height - _calendar.Location.Y;

            Controls.Add(_calendar);
            _calendar.Initialize();
            _calendar.Controller.ShowAttendances = true;
            // These bounds replace the designer values so the week page starts just under the
            // 50-pixel toolbar.
            _webBrowser.Location = new Point(60, 52);
            _webBrowser.Size = new Size(1141, 566);

            // The wait animation covers exactly the browser area and is brought to front so it
            // stays visible over the browser while a page loads.
            _waitAnimationContent.Location = new Point(_webBrowser.Location.X, _webBrowser.Location.Y);
            _waitAnimationContent.Size = new Size(_webBrowser.Size.Width, _webBrowser.Size.Height);
            _waitAnimationContent.BringToFront();

            CreateZoomActions();
        }

        public override bool AvoidDisposing { get { return true; } }

        public override void SetActive()
        {
            CalendarState.Instance.IsInPlanningMode = true;
            CalendarState.Instance.Mode = CalendarMode.WorkShift;
            base.SetActive();
            _calendar.Initialize();
            // After re-initializing, the panel returns to the date remembered by
            // MemorizeCalendarDateService.
            _calendar.Controller.SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
        }

        internal void GoToToDay()
        {
            Controller.SelectedDate = DateTime.Now.Date;
        }

        internal void GotoDate(DateTime date)
        {
            Controller.SelectedDate = date;
        }

        private void Init()
        {
            _evmeVioToolbarButtonDeleteFollowing.Text = Application.Calendar_DeleteWorkshiftsButton;
            _buttonCopyWeek.Text = Application.Calendar_ButtonCopyWeek;
            _buttonCopyDay.Text = Application.Calendar_ButtonCopyDay;
            _buttonToday.Text = Application.CalendarDefaultView_Today;
            _waitAnimationContent.Text = Common.WaitAnimation;
            _rbDayView.Text = Common.Day;
            _rbWeekView.Text = Common.Week;
            _panelPlanningIndicator.BackColor = EvmeVioStyle.Red;
        }

        private void ButtonCopyDayClick(object sender, EventArgs e)
        {
            _calendar.Copy(_buttonCopyDay, CalendarPeriod.Day);
        }

        private void ButtonCopyWeekClick(object sender, EventArgs e)
        {
            _calendar.Copy(_buttonCopyWeek, CalendarPeriod.Week);
        }

        private void ToolBarButtonTodayClick(object sender, EventArgs e)
        {
            if (_calendar == null || _calendar.Controller == null) return;

            // Both the panel and its controller get the current time, not just the date as in
            // GoToToDay.
            _calendar.SelectedDate = DateTime.Now;
            _calendar.Controller.SelectedDate = DateTime.Now;
        }

        private void RbDayViewCheckedChanged(object sender, EventArgs e)
        {
            _buttonfresh.Visible = true;
            _calendar.Visible = true;
            _webBrowser.Visible = false;
            _waitAnimationContent.Visible = false;
            CreateZoomActions();
            _evmeVioToolbarButtonDeleteFollowing.Visible = true;
        }

        private void CreateZoomActions()
        {
            _actionBar.Reset();
            _actionBar.AddAction(Application.Calendar_ZoomInButton, EvmeVioStyle.Icons.ActionZoomIn, IncreaseScale);
            _actionBar.AddAction(Application.Calendar_ZoomOutButton, EvmeVioStyle.Icons.ActionZoomOut, DecreaseScale);
        }

        private void RbWeekViewCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the week button is unchecked; only a selection should
            // load the week page.
            if (!_rbWeekView.Checked) return;
            _buttonfresh.Visible = false;

            _waitAnimationContent.Visible = true;
            _calendar.Visible = false;

            _webBrowser.Visible = true;

            _actionBar.Reset();
            _actionBar.AddAction(Application.WorkShift_PrintOverview, EvmeVioStyle.Icons.ActionPrint, PrintWeekView);

            _evmeVioToolbarButtonDeleteFollowing.Visible = false;

            // The week is anchored on the date cached under PanelId; when none is cached, today is
            // stored first so the lookup below finds an entry.
            if (!CalendarManager.DateCache.ContainsKey(PanelId))
            {
                CalendarManager.DateCache.Add(PanelId, DateTime.Now);
            }

            var activeDay = CalendarManager.DateCache[PanelId];

            var baseUrl = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;

            string navigateUrl = String.Format("{0}/getWeekView:date={1},showHours=true", baseUrl,
                activeDay.ToShortDateString());
            _webBrowser.Navigate(navigateUrl + ",file");
        }

        private void PrintWeekView()
        {
            _webBrowser.ShowPrintPreviewDialog();
        }

        private void WebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Navigating shows the wait animation and disables the action bar; this handler undoes
            // both, so printing is only offered once the page has loaded.
            Cursor = Cursors.Default;
            _waitAnimationContent.Visible = false;
            _actionBar.Enabled = true;
        }

        private void WebBrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _waitAnimationContent.Visible = true;
            _actionBar.Enabled = false;
        }

        private void ButtonfreshClick(object sender, EventArgs e)
        {
            _calendar.Controller.Reload();
        }

        private void IncreaseScale()
        {
            // The limit is checked before the step, so 90 becomes 108, while any value of 100 or
            // more stays unchanged.
            if (_calendar.CurrentZoomScale >= 100) return;
            _calendar.CurrentZoomScale += 18;
        }

        private void DecreaseScale()
        {
            // Likewise 40 becomes 22, and any value of 30 or less stays unchanged.
            if (_calendar.CurrentZoomScale <= 30) return;
            _calendar.CurrentZoomScale -= 18;
        }

        private void EvmeVioToolbarButtonDeleteFollowingClick(object sender, EventArgs e)
        {
            // Deletion only proceeds on an explicit Yes.
            if (EvmeVioUI.Instance.ShowQuestion(Application.Calendar_DeleteShiftsFromHereQuestion) !=
                DialogResult.Yes) return;

            _calendar.Controller.DeleteAllFollowingWorkshifts();

            System.Threading.Thread.Sleep(500);

            _calendar.Controller.Reload();
        }

        protected override void OnResize(EventArgs e)
        {
            if (_calendar != null)
            {
                // The panel keeps a 20-pixel right margin and a 5-pixel bottom margin, then the
                // controller lays out its content for the new size.
                _calendar.Size = new Size(Width - _calendar.Left - 20, Height - _calendar.Top - 5);

                _calendar.Controller.RefreshLayout();
            }

            base.OnResize(e);
        }

        private void CalendarSlimModeChanged(object sender, EventArgs e)
        {
            // Switching raises this once for the button being unchecked and once for the one being
            // checked; only the checked one goes on, so each switch writes a single value.
            if (sender == null || !((RadioButton)sender).Checked) return;

            // Any sender other than the slim button counts as full size.
            bool setSlim = sender == _rbSlimSizeView;

            ITeamMember user = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            user.CalendarDisplayMode = setSlim ? CalendarDisplayModes.SlimSize : CalendarDisplayModes.FullSize;
            // The mode is written back to the database, and the constructor reads it again
            // whenever the view is created.
            user.UpdateDatabase();

            if (_calendar != null && _calendar.Controller != null)
            {
                _calendar.Controller.RefreshLayout();
            }

            if (_calendar != null)
            {
                _calendar.ForceResize();
            }
        }        
    }
}
