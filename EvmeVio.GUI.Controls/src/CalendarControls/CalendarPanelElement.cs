/*
 * Base control for one calendar element. It exposes virtual layout, loading and item hooks that do
 * nothing here, plus events that subclasses raise through the protected Invoke methods,
 * SetMouseMoveOnHalt and OnReloadNeeded. The parameterless constructor sets the paint styles, runs
 * OnInitialize and DoLayout, and focuses the control on mouse enter. The controller constructor
 * only stores the controller. Either way OnLoad runs OnInitialize, InitializeLayout and DoLayout,
 * so with the parameterless constructor OnInitialize and DoLayout run twice.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class CalendarPanelElement : UserControl
    {
        public CalendarItem SelectedItem;

        public CalendarPanelElement()
        {
            Initialize();
        }

        public CalendarPanelElement(CalendarPanelElementController controller)
        {
            // Initialize is not called here, so this path gets no paint styles and no focus on
            // mouse enter.
            this.Controller = controller;
        }

        public virtual bool IsMoveDayButtonVisible { get; set; }

        public virtual EvmeVioCalendar Calendar { get; set; }

        public virtual string Title { get; set; }
        public event EventHandler<ScrollEventArgs> Scrolled;
        public event EventHandler AppointmentsChanged;

        public event EventHandler<MouseMoveHaltEventArgs> MouseHalt;

        /// <summary>
        /// Gets the controller.
        /// </summary>
        /// <value>
        /// The controller.
        /// </value>
        public CalendarPanelElementController Controller { get; private set; }

        public virtual void InitializeLayout()
        {
        }

        public virtual void DoLayout()
        {
        }

        public virtual void SetLoading()
        {
        }

        public virtual void LoadingReady()
        {
        }

        public event EventHandler<ReloadCalendarEventArgs> ReloadNeeded;

        public virtual void ClearItems()
        {
        }

        public virtual void ItemLeft(CalendarItem item)
        {
        }

        public virtual void ItemEntered(CalendarItem item, bool isDragging = true)
        {
        }

        public void SetMouseMoveOnHalt(bool isOnHalt)
        {
            if (MouseHalt != null)
            {
                // Subscribers learn whether the mouse has stopped or started moving again.
                MouseHalt(this, new MouseMoveHaltEventArgs(isOnHalt));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Order matters: OnInitialize runs, then InitializeLayout, then DoLayout. Overrides
            // must tolerate running again after construction.
            OnInitialize();
            InitializeLayout();
            DoLayout();
        }

        protected virtual void OnInitialize()
        {
        }

        protected void InvokeScrolled(ScrollEventArgs e)
        {
            if (Scrolled != null)
                Scrolled(this, e);
        }

        protected void InvokeAppointmentsChanged()
        {
            if (AppointmentsChanged != null)
                AppointmentsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Called when [reload needed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EvmeVio.GUI.Controls.CalendarControls.Controller.ReloadCalendarEventArgs"/> instance containing the event data.</param>
        internal void OnReloadNeeded(object sender, ReloadCalendarEventArgs e)
        {
            // Passes the incoming sender on unchanged, so this method can be attached directly as
            // a handler for another source's reload event.
            if (ReloadNeeded != null)
                ReloadNeeded(sender, e);
        }

        private void Initialize()
        {
            // User painting, double buffering and redraw on resize, with a transparent back color
            // allowed.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, true);

            // These virtual calls run from the base constructor, before a subclass's constructor
            // body and field setup.
            OnInitialize();
            DoLayout();

            this.MouseEnter += (s, e) =>
                {
                    // Focus is taken on mouse enter only while a cockpit customer is selected.
                    if (ParticipantsService.CockpitSelectedCustomer != null)
                        this.Focus();
                };
        }
    }
}
