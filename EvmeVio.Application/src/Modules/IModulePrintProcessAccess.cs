/*
 * Exposes the user, customer, check, parent check and studio records that a module reads while
 * printing.
 */
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
    public interface IModulePrintProcessAccess
    {
        User GetUserData();
        Customer GetCustomerData();
        Check GetCheckData();
        Check GetParentCheckData();
        Studio GetStudioData();

    }
}
