/*
 * An empty settings type; PdfBuilder creates one for each builder it constructs.
 */
using System.Drawing.Printing;

namespace EvmeVio.Components.PrintService
{
    public class ConverterSettings 
    {
        
    }
}
