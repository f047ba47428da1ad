using System.Linq;
using EvmeVio.GUI.Modern.Controls.SearchList;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Common.SearchList
{
    /// <summary>
    /// A search list row: the item's image, its columns as text and its subtext. The row follows
    /// later changes of the item's image.
    /// </summary>
    public class SearchListDataListItem : ImageTextListItem
    {
        public SearchListDataListItem(SearchListDataItem dataItem)
            : base(dataItem.Image, string.Join(", ", dataItem.Columns.Where(c => !string.IsNullOrEmpty(c))), dataItem.Subtext, dataItem.DataObject)
        {
            DataItem = dataItem;
            dataItem.ImageChanged += (sender, args) =>
            {
                Image = dataItem.Image;
                ForceRedraw();
            };
        }

        public SearchListDataItem DataItem { get; }
    }

    /// <summary>
    /// The heading row of the entries that begin with one letter.
    /// </summary>
    public class SearchListLetterListItem : HeadlineListItem
    {
        public SearchListLetterListItem(char letter)
            : base(letter.ToString())
        {
            Letter = letter;
        }

        public char Letter { get; }
    }
}
