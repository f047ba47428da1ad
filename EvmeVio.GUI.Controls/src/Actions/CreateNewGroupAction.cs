/*
 * Opens the new-group form as a dialog without a toolbar and finishes the action once the form
 * reports its result. On Ok, the form's current group is taken. In every case the hosting form is
 * closed and the data form is disposed. Listeners then receive CreateGroupEventArgs with the
 * result and the group, which is null for any result other than Ok.
 */
using log4net;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Group;

namespace EvmeVio.GUI.Controls.Actions
{

    public class CreateNewGroupAction : BaseAction
    {

        #region Constants

        private static readonly ILog _logger = LogManager.GetLogger(typeof(CreateNewGroupAction));

        #endregion

        #region Fields

        private GroupDataForm _groupForm;

        #endregion

        #region Properties

        public override string Id
        {
            get { return "CreateNewGroup"; }
        }

        #endregion

        #region Methods

        public override IAction CreateInstance()
        {
            return new CreateNewGroupAction();
        }

        protected override void OnAbort()
        {
            // Abort finishes with plain ActionEventArgs rather than CreateGroupEventArgs, so
            // listeners must check the argument type before reading Group or Result.
            OnActionFinished(new ActionEventArgs());
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Starting action CreateNewGroup");
            }

            _groupForm = new GroupDataForm();
            _groupForm.ActionFinished += GroupFormActionFinished;
            _groupForm.Dock = System.Windows.Forms.DockStyle.Fill;

            // The headline here is a fixed string, not a localized resource. The dialog is 1366 by
            // 768.
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(_groupForm, "Neue Gruppe", 1366, 768, null);

            return null;
        }

        private void GroupFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Group Form finished. Result: " + args.Result);
            }

            // Stays null unless the result is Ok.
            EvmeVio.Application.DataObjects.Group _group = null;

            if (args.Result == ActionFormResult.Ok)
            {
                _group = _groupForm.CurrentGroup;
            }

            if (form.ParentForm != null)
            {
                form.ParentForm.Close();
            }

            // Disposed only after CurrentGroup has been read from it.
            _groupForm.Dispose();

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("CreateNewGroup finished");
            }

            OnActionFinished(new CreateGroupEventArgs(args.Result, _group));
        }

        #endregion

    }

    #region Class CreateGroupEventArgs

    /// <summary>
    /// Result and group of a finished CreateNewGroupAction. The group is null unless the result was
    /// Ok.
    /// </summary>
    public class CreateGroupEventArgs : ActionEventArgs
    {
        #region Fields

        private readonly EvmeVio.Application.DataObjects.Group _group;

        private readonly ActionFormResult _result;

        #endregion

        #region Constructors

        public CreateGroupEventArgs(ActionFormResult result, EvmeVio.Application.DataObjects.Group group)
        {
            _result = result;
            _group = group;
        }

        #endregion

        #region Properties

        public EvmeVio.Application.DataObjects.Group Group
        {
            get { return _group; }
        }

        public ActionFormResult Result
        {
            get { return _result; }
        }

        #endregion

    }

#endregion

}
