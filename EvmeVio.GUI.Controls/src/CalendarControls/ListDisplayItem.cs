namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// Represents a list item together with the text to display for it.
    /// </summary>
    public class ListDisplayItem<T>
    {
        #region Constructor 
        /// <summary>
        /// Initializes a new instance of the ListDisplayItem class.
        /// </summary>
        /// <param name="displayText">The text to display (e.g. monday, widnesday).</param>
        /// <param name="item">The item this object is representing after user has choosed this item.</param>
        internal ListDisplayItem(string displayText
            , T item)
        {
            // Both values are set once here. The constructor is internal, so only this assembly
            // creates items.
            DisplayText = displayText;
            Item = item;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the text to display.
        /// </summary>
        public string DisplayText { get; private set; }

        /// <summary>
        /// Gets the value this object is representing.
        /// </summary>
        public T Item { get; private set; }

        #endregion
    }
}
