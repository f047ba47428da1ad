/*
 * Deletes a group given as the first parameter after a yes/no question. OnExecute only checks the
 * parameter type, then DoDelete asks, opens a database session, deletes, shows the localized
 * success text on the status bar and closes the session in a finally block. Every finished event
 * here carries default ActionEventArgs, so listeners cannot tell a delete from a decline, an abort
 * or a wrong parameter.
 */
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;

namespace EvmeVio.GUI.Controls.Actions
{

    public class DeleteGroupAction : BaseAction
    {

        #region Constants

        private static readonly ILog _logger = LogManager.GetLogger(typeof(DeleteGroupAction));

        #endregion

        #region Properties

        public override string Id
        {
            get { return "DeleteGroup"; }
        }

        #endregion

        #region Methods

        public override IAction CreateInstance()
        {
            return new DeleteGroupAction();
        }

        /// <summary>
        /// Asks for confirmation by name and deletes in its own session; the finished event carries
        /// default args whether deleted or declined.
        /// </summary>
        private void DoDelete(EvmeVio.Application.DataObjects.Group group)
        {
            string _question = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "deleteGroup.question", group.Name);

            if (EvmeVioUI.Instance.ShowQuestion(_question) == DialogResult.Yes)
            {
                // -1 marks a session never opened, so the finally block skips CloseSession when
                // OpenSession throws.
                int _sessionId = -1;

                try
                {
                    _sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();

                    // If this throws, the session is still closed, but the exception leaves
                    // DoDelete before the finished event is raised.
                    group.DeleteFromDb(_sessionId);

                    // The question variable is reused for the success text, built from the same
                    // group name.
                    _question = GlobalizationManager.Instance.GetString("actions", DictionaryType.UI, "deleteGroup.validation", group.Name);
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

            // Reached on both yes and no, with identical default args.
            OnActionFinished(new ActionEventArgs());
        }

        protected override void OnAbort()
        {
            // Abort ends the same way as a delete or a decline, with default args.
            OnActionFinished(new ActionEventArgs());
        }

        protected override object OnExecute(params object[] parameter)
        {
            // Without parameters the action returns and no finished event is raised.
            if ((parameter != null) && (parameter.Length > 0))
            {
                // A type test rather than a cast, so a first parameter of another type ends the
                // action instead of throwing.
                if (parameter[0] is EvmeVio.Application.DataObjects.Group)
                {
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("Starting action DeleteGroup direct");
                    }

                    EvmeVio.Application.DataObjects.Group _toDelete = (EvmeVio.Application.DataObjects.Group)parameter[0];
                    DoDelete(_toDelete);
                }
                else 
                {
                    OnActionFinished(new ActionEventArgs());
                }
            }

            return null;
        }

        #endregion

    }
}
