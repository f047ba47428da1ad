/*
 * Starts customer import through the generic Import base: file selection, handler lookup by file
 * ending, then import of each file.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler;

namespace EvmeVio.GUI.Controls.Customer.ImportExport
{
    public class CustomerImport : Import<Application.DataObjects.Customer>
    {
        public static void Import()
        {
            new CustomerImport().DoImport();
        }
    }
}
