using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.CalendarControls;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowResourcePlaningViewAction : BaseAction
    {
        /// <summary>
        /// Shared by every instance of this action, so the calendar and its settings are created only
        /// on the first run and reused afterwards; its one event subscription moves to the running instance.
        /// </summary>
        private static CalendarView _calendar;
        private static ShowResourcePlaningViewAction _subscriber;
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
            }
            // The calendar is static, so the previous instance's handler is removed before this
            // instance subscribes; otherwise the handler would be raised several times.
            if (_subscriber != null)
                _calendar.ActionFinished -= _subscriber.CalendarActionFinished;
            _calendar.ActionFinished += CalendarActionFinished;
            _subscriber = this;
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
