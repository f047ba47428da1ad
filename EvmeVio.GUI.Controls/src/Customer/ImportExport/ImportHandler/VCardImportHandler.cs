/*
 * Imports one customer from the vCard file named by the descriptor through VCardImportExport and,
 * when one comes back, makes it the broker's last selected customer; a null result leaves the
 * broker unchanged.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Broker;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler
{
    public class VCardImportHandler : ImportHandler<EvmeVio.Application.DataObjects.Customer>
    {
        public override void Import(string descriptor)
        {
            EvmeVio.Application.DataObjects.Customer importedCustomer = VCardImportExport.ImportFromVCardFile(descriptor);
            if (importedCustomer != null)
            {
                ModuleBroker.Instance.LastSelectedCustomer = importedCustomer;
            }
        }   
    }
}
