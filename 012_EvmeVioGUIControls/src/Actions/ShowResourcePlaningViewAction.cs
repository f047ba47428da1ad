using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowResourcePlaningViewAction : BaseAction
    {
        /// <summary>
        /// Shared by every instance of this action, so the calendar, its settings and its one event
        /// subscription are created only on the first run and reused afterwards.
        /// </summary>
        private static CalendarView _calendar;
        public override string Id => "ShowResourcePlaningView";

        public override IAction CreateInstance()
        {
            return new ShowResourcePlaningViewAction();
        }

        /// <summary>
        /// Mode and date are set again on every run, so the reused calendar always opens in
        /// resource mode on today.
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (_calendar == null)
            {
                _calendar = new CalendarView
                {
                    IsPlaningMode = true,
                    VisibleButtons =
                        CalendarViewToolbarButtons.Today | CalendarViewToolbarButtons.ExtendedFunctions |
                        CalendarViewToolbarButtons.Refresh | CalendarViewToolbarButtons.ResourceFilterDropDown
                };
                // Subscribed only once because the calendar is static; subscribing on each run
                // would raise the handler several times.
                _calendar.ActionFinished += CalendarActionFinished;
            }
            _calendar.Mode = CalendarControls.Controller.CalendarMode.Resource;
            _calendar.GoToToDay();

            EvmeVioUI.Instance.SetActionControl(_calendar);

            return null;
        }

        /// <summary>
        /// Reports success only when the calendar form finished with Ok; any other result counts as
        /// not successful.
        /// </summary>
        private void CalendarActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            OnActionFinished(new ActionEventArgs(args.Result == ActionFormResult.Ok));
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
