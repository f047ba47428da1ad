/*
 * Opens an existing check of one customer for editing. OnExecute resolves the check, and EditCheck
 * builds the current and last check maps, the remarks, a document holder and the module dataset.
 * It then either loads the module states on a BackgroundWorker or calls the completion handler
 * directly. The completion handler locks the customer and shows the check-up form modally. Finish
 * unlocks the customer, pops the action form that EditCheck pushed and reports whether a document
 * was created. PushActionForm in EditCheck and PopActionForm in Finish have to stay paired, or the
 * UI's action form stack gets out of step.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Check;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.GUI.Controls.Actions
{
  using Check = EvmeVio.Application.DataObjects.Check;
  using Customer = EvmeVio.Application.DataObjects.Customer;

  public class EditCheckUpAction : BaseAction
  {
    private static readonly ILog _logger = LogManager.GetLogger(typeof(EditCheckUpAction));

    private CheckUpControl _control;
    /// <summary>
    /// Holds the check being edited. It maps the customer to the same Check instance as
    /// _lastChecks.
    /// </summary>
    private Dictionary<Customer, Check> _currentChecks;
    private Customer _currentCustomer;
    private IDocumentHolder _documentHolder;
    /// <summary>
    /// Passed to LoadModuleStates on the worker thread and to the control as the previous data.
    /// Here it is the same check that is being edited, not an older one.
    /// </summary>
    private Dictionary<Customer, Check> _lastChecks;
    private BackgroundWorker _loadDataWorker;
    private Remarks _remarks;
    private ModuleActivationTemplate _template;

    public override string Id
    {
      get { return "DoEditCheckUp"; }
    }

    public override IAction CreateInstance()
    {
      return new EditCheckUpAction();
    }

    protected override void OnAbort()
    {
      OnActionFinished(new ActionEventArgs());
    }

    protected override object OnExecute(params object[] parameter)
    {
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("Starting action DoEditCheckUp");
      }
      // Expects exactly two arguments: the customer, then either a Check or a value whose ToString
      // gives a check id for Check.LoadCheckFromDb. With any other count nothing is opened and no
      // finish event is raised.
      if (parameter != null && (parameter.Length==2))
      {
        Check check = parameter[1] is Check ? (Check) parameter[1] : Check.LoadCheckFromDb(parameter[1].ToString());      
        EditCheck(check, (Customer)parameter[0]);
      }
      return null;
    }

    private void EditCheck(Check check, Customer customer)
    {      
      EvmeVioUI.Instance.PushActionForm();
      // Both maps hold only this one customer, which is why the control's Customers list has a
      // single entry too.
      _currentChecks = new Dictionary<Customer, Check>
                            {
                              {customer, check}
                            };
      _lastChecks = new Dictionary<Customer, Check>
                            {
                              {customer, check}
                            };
      _currentCustomer = customer;
      // The template comes from the stored activation string. The same template is turned back
      // into a string for _control.Reset once the form is built.
      _template = ModuleActivationTemplate.FromActivationString(check.ModuleActivationString);
      _remarks = new Remarks(_currentChecks);
      _documentHolder = DocumentManager.Instance.CreateDocumentHolder();
      EvmeVioApplication.Instance.Modules.CreateModuleDataset(_currentChecks, _template);
      // _lastChecks was filled with this customer just above, so the worker path runs whenever the
      // check is non-null.
      if (_lastChecks.ContainsKey(customer) && _lastChecks[customer] != null)
      {
        _loadDataWorker = new BackgroundWorker
        {
          WorkerSupportsCancellation = false,
          WorkerReportsProgress = true
        };
        _loadDataWorker.DoWork += LoadDataWorkerDoWork;
        _loadDataWorker.RunWorkerCompleted += _loadDataWorker_RunWorkerCompleted;
        _loadDataWorker.ProgressChanged += _loadDataWorker_ProgressChanged;

        // The loading form stays as the action control while the worker runs. The completion
        // handler replaces it with the waiting form.
        DataLoadingActionForm actionForm = new DataLoadingActionForm {Text = "Lade Daten..."};
        EvmeVioUI.Instance.SetActionControl(actionForm);
    
        _loadDataWorker.RunWorkerAsync();
      }
      else
      {
        // Calls the completion handler by hand with no result, no error and no cancellation. The
        // form is then shown without loading module states first.
        _loadDataWorker_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, null, false));
      }
    }

    private void _loadDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Forwards each progress report to the status display as text and percent. The UserState
      // text comes from whatever object reported the progress.
      EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.TextAndProgressValue, e.UserState.ToString(), e.ProgressPercentage));
    }

    private void _loadDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // If loading failed, the error is logged and the status is reset. The action then finishes
      // with no document, and the check-up form is never shown.
      if (e.Error != null)
      {
        _logger.Error("Loading module data for EditCheckUp failed", e.Error);
        EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));
        Finish();
        return;
      }
      CheckUpWaitingForm checkUpWaitingForm = new CheckUpWaitingForm();
      EvmeVioUI.Instance.SetActionControl(checkUpWaitingForm);     
      
      CheckUpForm checkUpForm = new CheckUpForm { Size = new Size(1024, 768), KeyPreview = true };
      // KeyPreview lets the form see key events before its child controls. TempKeyUp passes every
      // KeyUp on to the control's global key handling.
      checkUpForm.KeyUp += TempKeyUp;
      checkUpForm.StartPosition = FormStartPosition.CenterScreen;
      // Uses the screen that the mouse cursor is on, so the form opens on the monitor the user is
      // working at.
      Screen currentScreen = Screen.FromPoint(Cursor.Position);
      checkUpForm.Location = currentScreen.Bounds.Location;
      
      _control = new CheckUpControl { Dock = DockStyle.Fill, Customers = new[] { _currentCustomer } };
      _control.SetCheckData(_currentChecks, _lastChecks, _documentHolder);
      _control.Remarks = _remarks;
      checkUpForm.CheckControl = _control;

      _control.Reset(_template.ToModuleActivationString());

      // The customer stays locked while the modal dialog is open. ShowDialog blocks until the form
      // closes, and only then does Finish run and unlock the customer.
      _currentCustomer.Lock();
      checkUpForm.ShowDialog();
      
      // LastCreatedDocument decides the finish result. A null or empty id reports no document.
      Finish(_control.LastCreatedDocument);
    }

    /// <summary>
    /// Runs on the worker thread. The converter maps the module loader's callbacks onto the
    /// worker's 0 to 100 progress range, and those reports reach _loadDataWorker_ProgressChanged.
    /// </summary>
    private void LoadDataWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.All, "Lade Moduldaten", 0, 0, 100));
      CallbackToBackgroundWorkerConverter callbackConverter = new CallbackToBackgroundWorkerConverter(_loadDataWorker, 0, 100);
      EvmeVioApplication.Instance.Modules.LoadModuleStates(_lastChecks, callbackConverter, _remarks, _documentHolder);      
      EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.Reset));      
    }

    private void TempKeyUp(object sender, KeyEventArgs e)
    {
      _control.ProcessGlobalKeyEvent(e);
    }

    private void Finish(string documentId = null)
    {
      if (_currentCustomer != null)
      {
        _currentCustomer.Unlock();
      }
      EvmeVioUI.Instance.PopActionForm();     
      // The first argument is true only when a document id came back. For example, an id of "" or
      // null gives false.
      OnActionFinished(new ActionEventArgs(!string.IsNullOrEmpty(documentId), documentId));
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("EditCheckUp finished");
      }
    }
  }
}
