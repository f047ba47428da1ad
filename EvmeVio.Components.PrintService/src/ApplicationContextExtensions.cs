/*
 * Returns the application context's print component through its IPrintService interface.
 */
using EvmeVio.ApplicationFramework;

namespace EvmeVio.Components.PrintService
{
    public static class ApplicationContextExtensions
    {
        public static IPrintService GetPrintService(this IApplicationContext context)
        {
            return context.GetComponent<PrintServiceComponent>();
        }
    }
}
