/*
 * Starts a check-up for one customer by handing the work to the "CreateCheckData" action, which it
 * looks up by id. ParseParameter accepts either a single Customer, optionally followed by a
 * reminder item, or a Customer array. StartCheckWithCustomers pushes an action form and runs
 * CreateCheckData for the first customer. When that action reports back, a result that is not
 * cancelled fills the check map, the remarks, the document holder and the module dataset from the
 * returned template. Every path after the push ends in Finish, which pops the form again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls.Check;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
  using Check = EvmeVio.Application.DataObjects.Check;
  using Customer = EvmeVio.Application.DataObjects.Customer;

  public class ExecuteCheckUpAction : BaseAction
	{
    private static ILog Logger = LogManager.GetLogger(typeof(ExecuteCheckUpAction));
		
    private Customer[] _customers;  
    private Dictionary<Customer, Check> _currentChecks;
    private Dictionary<Customer, Check> _lastChecks;
    private Dictionary<Customer, Check> _lastFinishedChecks;
    private Remarks _remarks;
    private IDocumentHolder _documentHolder;
    private ModuleActivationTemplate _template;
    private readonly BackgroundWorker _deleteCheckWorker;
    private readonly BackgroundWorker _loadCheckWorker;
    private JournaledReminderItemDBObject _reminderItem;
    private bool _checkUpLoaded;

    public ExecuteCheckUpAction()
    {
	    _checkUpLoaded = false;
    }

    public override string Id
    {
      get { return "ExecuteCheckUp"; }
    }

    public override IAction CreateInstance()
    {
      return new ExecuteCheckUpAction();
    }

    protected override void OnAbort()
    {
      Finish();
    }

    protected override object OnExecute(params object[] parameter)
    {
      // If parsing fails, the method returns before any action form is pushed, and no finish event
      // is raised.
      if (!ParseParameter(parameter))
      {
        return null;
      }
      StartCheckWithCustomers();    
      return null; 
    }

    private bool ParseParameter(object[] parameter)
    {
      if (parameter == null)
      {
        return false;
      }
      // An empty argument array makes parameter[0] throw. A second argument that is not a
      // JournaledReminderItemDBObject makes the cast throw. The catch logs both cases and returns
      // false.
      try
      {
        if (parameter[0] is Customer)
        {
          _customers = new Customer[]{parameter[0] as Customer};
          // The reminder item is read only when exactly two arguments are given.
          if (parameter.Length == 2)
          {
            _reminderItem = (JournaledReminderItemDBObject)parameter[1];
          }
        }
        else
        {
          // Any first argument that is not a single Customer is taken as a Customer array.
          _customers = parameter[0] as Customer[];
        }        
      }
      catch (System.Exception ex)
      {
        Logger.Warn("Cannot parse parameters");
        Logger.Error(ex);
        return false;
      }     
      return true;
    }

    private void StartCheckWithCustomers()
    {
      EvmeVioUI.Instance.PushActionForm();
      IAction createActionCheckDataAction = EvmeVioApplication.Instance.Actions.GetAction("CreateCheckData");
      if (createActionCheckDataAction != null)
      {
        createActionCheckDataAction.ActionFinished += CreateCheckDataActionFinished;
        // Only the first customer is passed on. The finish handler above is attached before
        // Execute, so a result that comes back at once is still received.
        createActionCheckDataAction.Execute(_customers[0], null);
      }
      else
      {
        // A missing CreateCheckData action is treated like a cancel, so Finish still pops the
        // pushed action form.
        CreateCheckDataActionFinished(null, new CreateCheckDataEventArgs(ActionFormResult.Cancel, null, null, null, null));
      }
    }

    private void CreateCheckDataActionFinished(IAction sender, ActionEventArgs args)
    {
      CreateCheckDataEventArgs checkArgs = args as CreateCheckDataEventArgs;
      // Finish-event arguments of any other type also count as a cancel.
      if (checkArgs == null || checkArgs.Result == ActionFormResult.Cancel)
      {
        Finish();
        return;
      }      
      _template = checkArgs.Template;      
      // Only the first customer of the returned data goes into the map, together with the created
      // check.
      _currentChecks = new Dictionary<Customer, Check> { { checkArgs.Customers[0], checkArgs.Check } };
      _remarks = new Remarks(_currentChecks);
      _documentHolder = DocumentManager.Instance.CreateDocumentHolder();
      EvmeVioApplication.Instance.Modules.CreateModuleDataset(_currentChecks, _template);
      Finish();
    }

    private void Finish()
    {
      // The UI is set back to its main state before the action form is popped and listeners are
      // told that the action has finished.
      EvmeVioUI.Instance.CurrentState = EvmeVioUI.GUIState.Main;            
      EvmeVioUI.Instance.PopActionForm();     
      OnActionFinished(new ActionEventArgs());
      if (Logger.IsDebugEnabled)
      {
        Logger.Debug("DoCheckUp finished");
      }
    }
	}
}
