/*
 * Shows a shared resource calendar, not in planning mode, and forwards its finished event as this
 * action's result. The calendar is created once and kept in a static field. Each run attaches this
 * instance's handler, switches the calendar to resource mode, jumps to today and hands it to the
 * main UI. The handler removes itself when the calendar finishes or the action is aborted.
 */
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowResourceViewAction : BaseAction
    {
        /// <summary>
        /// Shared by all instances and created on the first execute; nothing here resets it.
        /// </summary>
        private static CalendarView _calendar;
        public override string Id => "ShowResourceView";

        public override IAction CreateInstance()
        {
            return new ShowResourceViewAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (_calendar == null)
            {
                _calendar = new CalendarView
                {
                    IsPlaningMode = false,
                    VisibleButtons =
                        CalendarViewToolbarButtons.Today |
                        CalendarViewToolbarButtons.Refresh | CalendarViewToolbarButtons.ResourceFilterTabs
                };
            }
            // Attached for the instance currently running on the shared calendar.
            _calendar.ActionFinished -= CalendarActionFinished;
            _calendar.ActionFinished += CalendarActionFinished;
            _calendar.Mode = CalendarControls.Controller.CalendarMode.Resource;
            _calendar.GoToToDay();

            EvmeVioUI.Instance.SetActionControl(_calendar);

            return null;
        }

        private void CalendarActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            // Detaching first means a later finish of the shared calendar no longer reaches this
            // completed action.
            _calendar.ActionFinished -= CalendarActionFinished;
            // Passes true only when the form ended with Ok; Cancel passes false.
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            // The null check covers an abort before any execute, when no calendar exists yet.
            if (_calendar != null)
                _calendar.ActionFinished -= CalendarActionFinished;
            OnActionFinished(new ActionEventArgs());
        }
    }
}
