/*
 * Data source contract for the search list, and its event handler type. Items load by a keyed
 * filter, optionally narrowed by a start text; LoadThumbnail takes a session number and updates an
 * image counter by reference.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Modern.Controls.SearchList
{
    public interface SearchListDataSource
    {
        SearchListDataItem[] LoadDataItems(KeyValuePair<int, string> filter);
        SearchListDataItem[] LoadDataItems(KeyValuePair<int, string> filter, string startsWidth);
        void LoadThumbnail(int session, SearchListDataItem item, ref int imageCount, bool refreshCache);
    }

    public delegate void SearchListEventHandler(object sender, SearchListElementEventArgs args);
}
