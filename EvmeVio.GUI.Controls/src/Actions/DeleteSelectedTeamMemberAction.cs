/*
 * Deletes a team member after the user confirms, either from an ITeamMember passed directly as the
 * first parameter or, when called with a null parameter array, by starting the "SelectTeamMember"
 * action. On the direct path, DoDelete builds a localized question from the member's names,
 * removes the database record and then the calendar connection, and posts a localized status text.
 * A failure in either removal is logged and the action finishes as failed. On the selection path,
 * this action raises ActionFinished itself only when "SelectTeamMember" is not registered.
 */
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Calendar.CalendarSync;

namespace EvmeVio.GUI.Controls.Actions
{
    /// <summary>
    /// Registered under the Id "DeleteSelectedTeamMember"; CreateInstance returns a new instance of
    /// the same type.
    /// </summary>
    public class DeleteSelectedTeamMemberAction : BaseAction, IAction
    {
        #region Static Fields

        private static readonly ILog _logger =
            LogManager.GetLogger(typeof (DeleteCustomerAction));

        #endregion

        #region Properties

        public override string Id
        {
            get { return "DeleteSelectedTeamMember"; }
        }

        #endregion

        #region Methods

        public override IAction CreateInstance()
        {
            return new DeleteSelectedTeamMemberAction();
        }

        /// <summary>
        /// Asks for confirmation first; the database row is removed before the calendar link, and
        /// any exception from either step is logged and ends the action as failed, with no status text.
        /// </summary>
        private void DoDelete(ITeamMember teamMember)
        {
            // The format argument is the given name and the name joined by one space, so "Anna"
            // and "Meyer" give "Anna Meyer"; the status text below uses the same argument.
            string question =
                GlobalizationManager.Instance.GetString("actions",
                                                        DictionaryType.System,
                                                        "deleteTeamMember.question",
                                                        teamMember.GivenName + " " + teamMember.Name);
            // Any answer other than Yes skips the deletion and reaches the finish at the end, so
            // declining is reported like a completed run.
            if (EvmeVioUI.Instance.ShowQuestion(question) == DialogResult.Yes)
            {
                try
                {
                    teamMember.DeleteFromDatabase();
                    // The calendar connection is removed by TeamMemberId only after the database
                    // delete succeeds; if DeleteFromDatabase throws, this step never runs.
                    SyncService service = new SyncService();
                    service.RemoveCalendarConnection(teamMember.TeamMemberId);
                    // The question variable is reused to hold the localized confirmation text
                    // shown in the status bar.
                    question =
                        GlobalizationManager.Instance.GetString("actions",
                        DictionaryType.System,
                        "deleteTeamMember.validation",
                        teamMember.GivenName + " " + teamMember.Name);
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Text, question));
                }
                catch (System.Exception ex)
                {
                    _logger.Error("Deleting team member " + teamMember.TeamMemberId + " failed", ex);
                    OnActionFinished(new ActionEventArgs(false));
                    // The early return stops the finish at the end from also firing, so a failed
                    // delete raises ActionFinished only once.
                    return;
                }
            }

            OnActionFinished(new ActionEventArgs());
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }

        protected override object OnExecute(params object[] parameter)
        {
            // A null array starts the selection path, and a non-empty array takes the direct path;
            // an empty array returns null without raising ActionFinished.
            if (parameter == null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("Starting action DeleteTeamMember");
                }

                IAction selectTeamMember =
                    EvmeVioApplication.Instance.Actions.GetAction("SelectTeamMember");
                if (selectTeamMember != null)
                {
                    selectTeamMember.ActionFinished += selectTeamMember_ActionFinished;
                    // Execute passes false as the single parameter to SelectTeamMember, and that
                    // action's ActionFinished is routed to selectTeamMember_ActionFinished.
                    selectTeamMember.Execute(false);
                }
                else
                {
                    OnActionFinished(new ActionEventArgs());
                }
            }
            else if (parameter.Length != 0)
            {
                // A first element that is not an ITeamMember, null included, ends the action at
                // once without asking anything.
                if (!(parameter[0] is ITeamMember))
                {
                    OnActionFinished(new ActionEventArgs());
                    return null;
                }

                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("Starting action DeleteTeamMember direct");
                }

                var teamMember = (ITeamMember)parameter[0];
                DoDelete(teamMember);
            }
            return null;
        }

        private void selectTeamMember_ActionFinished(IAction sender, ActionEventArgs args)
        {
        }

        #endregion
    }
}
