using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Actions;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.CRMLocations;

namespace EvmeVio.GUI.Controls.Actions
{

    public class CreateNewLocationAction : BaseAction
    {

        #region Constants

        /// <summary>
        /// Id of this action
        /// </summary>
        public const string ACTION_ID = "CreateNewLocation";

        /// <summary>
        /// The logger is keyed to CheckNewCustomerAction, so this action's messages appear under
        /// that logger name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CheckNewCustomerAction));

        #endregion

        #region Fields

        /// <summary>
        /// Form for creation and modification of a new location
        /// </summary>
        private CRMLocationDataForm _locationForm;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the id of this action (see constant ACTION_ID)
        /// </summary>
        public override string Id
        {
            get { return ACTION_ID; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new instance of this action
        /// </summary>
        public override IAction CreateInstance()
        {
            return new CreateNewLocationAction();
        }

        /// <summary>
        /// Executes required steps to cancel this action.
        /// </summary>
        protected override void OnAbort()
        {
            OnActionFinished(new CreateLocationEventArgs(ActionFormResult.Cancel, null));
        }

        /// <summary>
        /// Executes the action itself. Called by Execute method after all steps like callings the event started dealt with
        /// </summary>
        /// <param name="parameter">Array of parameters that were passed in method Execute</param>
        /// <returns>User defined return Value. Can be retrieved by action executer.</returns>
        protected override object OnExecute(params object[] parameter)
        {
            // An optional site in the first parameter opens the form prefilled with it; a missing
            // or non-site parameter opens an empty form.
            CRMLocation _location = null;

            if ((parameter != null) && (parameter.Length > 0))
            {
                _location = parameter[0] as CRMLocation;
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Starting action CreateNewLocation");
            }

            _locationForm = (_location == null ? new CRMLocationDataForm() : new CRMLocationDataForm(_location));
            _locationForm.ActionFinished += LocationFormActionFinished;
            _locationForm.Dock = DockStyle.Fill;

            EvmeVioUI.Instance.ShowDialogWithoutToolBar(_locationForm, EvmeVio.Localization.Application.Locations_NewLocation, 1366, 768, null);

            return null;
        }

        private void LocationFormActionFinished(ActionForm form, ActionFormResultEventArgs args)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Location Form finished. Result: " + args.Result);
            }

            CRMLocation _tempLocation = null;

            if (args.Result == ActionFormResult.Ok)
            {
                // Read before Dispose below, because the site is held by the form.
                _tempLocation = _locationForm.CRMLocation;
            }

            if(form.ParentForm != null)
            {
                form.ParentForm.Close();
            }

            _locationForm.Dispose();

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("CreateNewLocation finished");
            }

            // Location is null unless the user confirmed with OK.
            OnActionFinished(new CreateLocationEventArgs(args.Result, _tempLocation));
        }

        #endregion

    }

    #region Class CreateLocationEventArgs

    /// <summary>
    /// Arguments of an finished event.
    /// </summary>
    public class CreateLocationEventArgs : ActionEventArgs
    {

        /// <summary>
        /// The newly created CRM location
        /// </summary>
        public CRMLocation Location
        {
            get; private set;
        }

        /// <summary>
        /// The result of the user action: OK if creation was performed successfuly
        /// </summary>
        public ActionFormResult Result
        {
            get; private set;
        }

        /// <summary>
        /// Create a new object that contains the CRM Location and result that was retrieved after the action finished
        /// </summary>
        public CreateLocationEventArgs(ActionFormResult result, CRMLocation location)
        {
            Result = result;
            Location = location;
        }
    }

    #endregion

}
