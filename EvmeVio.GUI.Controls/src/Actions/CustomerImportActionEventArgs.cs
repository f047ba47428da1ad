/*
 * Carries the result of a finished customer import to whoever listens for an action's finish
 * event. It holds the imported customer plus the import interface id and the external id, all set
 * once in the constructor and read-only afterwards.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Actions
{
  using Customer = EvmeVio.Application.DataObjects.Customer;

  public class CustomerImportActionEventArgs : ActionEventArgs
  {
    private Customer _customer;
    private string _importInterface;
    private string _externalId;

    public CustomerImportActionEventArgs(Customer customer, string importId, string externalId)
    {
      _customer = customer;
      // The importId argument is the value that InterfaceId returns later.
      _importInterface = importId;
      _externalId = externalId;
    }
    
    public Customer Customer
    {
      get { return _customer; }
    }

    public string InterfaceId
    {
      get { return _importInterface; }
    }

    public string ExternamId
    {
      get { return _externalId; }
    }
  }
}
