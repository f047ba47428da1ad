/*
 * Edits one customer in a dialog. The customer that was passed in is reloaded from the database by
 * internal id. A missing customer or a database error shows a message and finishes with false.
 * Otherwise a CustomerDataForm opens in a 1366×768 dialog without a toolbar. When the form reports
 * back, _success records whether it ended with Ok, the hosting window is closed and Finish raises
 * the finish event with that flag.
 */
using System;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
  using Customer = EvmeVio.Application.DataObjects.Customer;

  public class EditCustomerAction : BaseAction
  {
    private static readonly ILog _logger = LogManager.GetLogger(typeof(EditCustomerAction));
  
    private CustomerDataForm _customerForm;
    /// <summary>
    /// Set only in the form's finish handler. It is false until the form reports an Ok result.
    /// </summary>
    private bool _success;

    public override string Id
    {
      get { return "EditCustomer"; }
    }

    public override IAction CreateInstance()
    {
      return new EditCustomerAction();
    }

    protected override void OnAbort()
    {
      OnActionFinished(new ActionEventArgs());
    }

    protected override object OnExecute(params object[] parameter)
    {      
      if (parameter != null && parameter.Length != 0 && parameter[0] is Customer)
      {
        if (_logger.IsDebugEnabled)
        {
          _logger.Debug("Starting action EditCustomer direct");
        }
        Customer customer = null;
        try
        {
          // Reloads by internal id so that editing starts from the stored record rather than from
          // the passed instance. A null result means the record no longer exists.
          customer = Customer.GetCustomerById(((Customer)parameter[0]).Internal.InternalId);
          if (customer == null)
          {
            // The name in the message comes from the passed object, because the reload returned
            // nothing.
            ApplicationHelperTools.ShowConfirm(
              string.Format(Localization.Application.EditCustomerAction_CustomerNoLongerAvailable,
                            string.Format(SystemStrings.CustomerFullNamePattern, ((Customer)parameter[0]).Name, ((Customer)parameter[0]).GivenName)));
            OnActionFinished(new ActionEventArgs(false));
            return null;
          }          
        }
        catch (Exception ex)
        {
          LogManager.GetLogger(typeof (EditCustomerAction)).Error(ex);
          // The message shows the full exception text, stack trace included, because ex.ToString()
          // is used.
          ApplicationHelperTools.ShowConfirm(
            string.Format(Localization.Application.EditCustomerAction_ErrorAccessingDatabase, ex.ToString()));
          OnActionFinished(new ActionEventArgs(false));
          return null;
        }
       
        // The image and related tokens are fetched up front and handed to the form with the
        // reloaded customer.
        _customerForm = new CustomerDataForm(customer, customer.GetImage(), customer.GetRelatedTokens());
        _customerForm.ActionFinished += _customerForm_ActionFinished;        
        _customerForm.Dock = DockStyle.Fill;

        EvmeVioUI.Instance.ShowDialogWithoutToolBar(_customerForm, Localization.Application.CustomerView_EditCustomer, 1366, 768);
        // Returns without finishing. The finish event comes later from
        // _customerForm_ActionFinished.
        return null;
      }
      else
      {
        // An empty argument list or a first argument that is not a Customer finishes at once with
        // false.
        OnActionFinished(new ActionEventArgs(false));
      }      
      return null;
    }

    private void _customerForm_ActionFinished(ActionForm form, ActionFormResultEventArgs args)
    {
      _success = args.Result == ActionFormResult.Ok;      
      // Closes the window that hosts the form, if there is one, so the dialog goes away before the
      // finish event is raised.
      if (form.ParentForm != null)
      {
        form.ParentForm.Close();
      }
      Finish();
    }

    private void Finish()
    {
      OnActionFinished(new ActionEventArgs(_success));
      if (_logger.IsDebugEnabled)
      {
        _logger.Debug("EditCustomer finished");
      }
    }
  }
}
