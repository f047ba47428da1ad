namespace EvmeVio.GUI.Modern.Controls.SearchList
{
    /// <summary>
    /// Represents an event argument containing
    /// an <see cref="SearchListDataItem" />.
    /// </summary>
    public class SearchListElementEventArgs
    {
        /// <summary>
        /// Null until set when the parameterless constructor is used. The class doesn't derive from
        /// EventArgs, so EventHandler&lt;T&gt; can't carry it.
        /// </summary>
        private SearchListDataItem dataitem;

        /// <summary>
        /// Creates a new instance of the SearchListElementEventArgs class.
        /// </summary>
        public SearchListElementEventArgs()
        {
        }

        /// <summary>
        /// Creates a new instance of the SearchListElementEventArgs class.
        /// </summary>
        /// <param name="item">The searchlist element.</param>
        public SearchListElementEventArgs(SearchListDataItem item)
        {
            dataitem = item;
        }

        /// <summary>
        /// Gets or sets the searchlist element.
        /// </summary>
        public SearchListDataItem DataItem
        {
            get { return dataitem; }
            set { dataitem = value; }
        }
    }
}
