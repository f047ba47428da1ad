/*
 * Deletes a site given as the first parameter after a confirmation question. OnExecute checks the
 * parameter type and hands it to DoDelete, which asks, opens a database session, deletes the site,
 * shows the localized success text on the status bar and closes the session in a finally block.
 * Results differ by path: a parameter of another type ends with false, and an abort ends with
 * default args.
 */
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Actions
{
    /// <summary>
    /// Asks for confirmation and deletes a site in its own session.
    /// </summary>
    public class DeleteLocationAction : BaseAction
    {

        #region Constants

        private static readonly ILog _logger = LogManager.GetLogger(typeof(DeleteLocationAction));

        #endregion
        
        #region Properties

        public override string Id
        {
            get { return "DeleteLocation"; }
        }

        #endregion

        #region Methods

          public override IAction CreateInstance()
          {
              return new DeleteLocationAction();
          }

        protected override object OnExecute(params object[] parameter)
        {
            // Without parameters the action returns and no finished event is raised.
            if ((parameter != null) && (parameter.Length > 0))
            {
                // A type test rather than a cast, so a first parameter of another type ends the
                // action with false instead of throwing.
                if (parameter[0] is CRMLocation)
                {
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("Starting action DeleteLocation direct");
                    }

                    CRMLocation _location = (CRMLocation)parameter[0];

                        DoDelete(_location);
                }
                else
                {
                    OnActionFinished(new ActionEventArgs(false));
                }
            }

            return null;
        }

        private void DoDelete(CRMLocation location)
        {
            // The question is looked up in the UI dictionary of "actions" and filled with the
            // site's display name.
            string _question = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "deleteLocation.question", location.DisplayName);

            if (EvmeVioUI.Instance.ShowQuestion(_question) == DialogResult.Yes)
            {
                // -1 marks a session never opened, so the finally block skips CloseSession if
                // OpenSession throws.
                int _sessionId = -1;

                try
                {
                    _sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

                    // If this throws the session is still closed, but no finished event is raised.
                    location.Delete(_sessionId);

                    // The question variable is reused for the success message, again built from
                    // the display name.
                    _question = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "deleteLocation.validation", location.DisplayName);
                    EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Text, _question));
                }
                finally
                {
                    if (_sessionId != -1)
                    {
                        EvmeVioApplication.Instance.Datalayer.CloseSession(_sessionId);
                    }
                }
            }
            else
            {
                // A declined question ends with false; a completed delete ends with default args
                // below.
                OnActionFinished(new ActionEventArgs(false));
                return;
            }

            OnActionFinished(new ActionEventArgs());
        }

        protected override void OnAbort()
        {
            // Abort reports default args, matching a completed delete rather than the false of a
            // declined question.
            OnActionFinished(new ActionEventArgs());
        }

        #endregion

    }
}
