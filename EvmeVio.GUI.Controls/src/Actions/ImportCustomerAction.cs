/*
 * Shows the customer import form as the current action control. When the form reports back, the
 * finish event is raised. For an Ok result it carries a CustomerImportActionEventArgs with the
 * imported customer, interface id and external id; for any other result, and on abort, it carries
 * a plain ActionEventArgs.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
  public class ImportCustomerAction : BaseAction
  {
    private CustomerImportForm _importForm;

    public override string Id
    {
      get { return "ImportCustomer"; }
    }

    public override IAction CreateInstance()
    {
      return new ImportCustomerAction();
    }

    protected override void OnAbort()
    {      
      OnActionFinished(new ActionEventArgs());
    }

    protected override object OnExecute(params object[] parameter)
    {
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("Starting action ImportCustomer");
      }
      
      _importForm = new CustomerImportForm();
      _importForm.ActionFinished += _importForm_ActionFinished;

      // Returns without finishing. The finish event comes from _importForm_ActionFinished once the
      // form reports back.
      EvmeVioUI.Instance.SetActionControl(_importForm);
      return null;
    }

    private void _importForm_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
    {
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("ImportCustomer finished");
      }
      if (ActionFormResult.Ok == args.Result)
      {
        // The imported customer, interface id and external id are read from the form at the time
        // it reports back.
        OnActionFinished(new CustomerImportActionEventArgs(_importForm.ImportedCustomer, _importForm.InterfaceId, _importForm.ExternalId));
      }
      else
      {
        OnActionFinished(new ActionEventArgs());
      }
    }

    /// <summary>
    /// Being static, this field is initialized before any instance exists, even though it is
    /// declared at the end of the class.
    /// </summary>
    private static ILog _logger = LogManager.GetLogger(typeof(ImportCustomerAction));
  }  
}
