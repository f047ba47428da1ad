/*
 * Handler for search text changes, passing the search already parsed into a jagged string array.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common
{
    public delegate void SearchTextChangedEventHandler(object sender, string[][] parsedSearch);
}
