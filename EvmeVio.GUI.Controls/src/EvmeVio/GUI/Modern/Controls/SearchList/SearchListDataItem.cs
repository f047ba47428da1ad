using System;
using System.Drawing;


namespace EvmeVio.GUI.Modern.Controls.SearchList
{
    /// <summary>
    /// Contains an element for the searchlist.
    /// </summary>
    public class SearchListDataItem : IComparable<SearchListDataItem>
    {
        /// <summary>
        /// Raised on every Image assignment, even when the value is unchanged.
        /// </summary>
        public event EventHandler ImageChanged;

        /// <summary>
        /// Creates a new instance of the SearchListDataItem class.
        /// </summary>
        protected SearchListDataItem(string id, object dataObject, int[] filter, params String[] columns)
        {
            // Items start unselected and without an icon; Subtext and Subinfo stay null until set.
            Image = null;
            IsSelected = false;
            Columns = columns;
            DataObject = dataObject;
            Filter = filter;
            Id = id;
        }

        /// <summary>
        /// The unique id of the data object.
        /// </summary>
        public String Id { get; protected set; }

        /// <summary>
        /// Indicates whether the column is currently shown.
        /// </summary>
        public bool IsSelected { get; protected set; }

        /// <summary>
        /// Gets the search list columns.
        /// </summary>
        public String[] Columns { get; private set; }

        /// <summary>
        /// Gets the filter.
        /// </summary>
        public int[] Filter { get; private set; }

        /// <summary>
        /// Gets the data object
        /// </summary>
        public object DataObject { get; private set; }

        private Image _image;

        /// <summary>
        /// Gets or sets the icon image.
        /// </summary>
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (ImageChanged != null)
                {
                    ImageChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the subtext.
        /// </summary>
        public String Subtext { get; protected set; }

        /// <summary>
        /// Gets the sub info.
        /// </summary>
        public String Subinfo { get; private set; }

        /// <summary>
        /// Returns the tooltip text.
        /// </summary>
        public virtual String GetToolTip()
        {
            return string.Empty;
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the <paramref name="other"/> parameter.Zero This object is equal to <paramref name="other"/>. Greater than zero This object is greater than <paramref name="other"/>. 
        /// </returns>
        public virtual int CompareTo(SearchListDataItem other)
        {
            // Items without columns sort before items with columns, and two empty items compare
            // equal. other must not be null.
            if (Columns.Length == 0 && other.Columns.Length != 0)
            {
                return -1;
            }

            if (Columns.Length != 0 && other.Columns.Length == 0)
            {
                return 1;
            }

            var result = 0;
            // Columns are compared pairwise and the first difference decides. Example:
            // ["Berg","Anna"] against ["Berg","Ben"] is negative from the second column.
            for (var i = 0; i < Columns.Length; i++)
            {
                // If this item has more columns and all shared ones match, the result is 1; the
                // reverse case leaves 0.
                if (i >= other.Columns.Length)
                {
                    result = 1;
                }
                else
                {
                    // Ordinal comparison is case-sensitive and culture-independent, so "Z" sorts
                    // before "a".
                    result = String.Compare(Columns[i], other.Columns[i], StringComparison.Ordinal);
                    if (result != 0)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Leaves Image, IsSelected and Subtext untouched; callers refresh Subtext themselves.
        /// </summary>
        protected void RefreshData(string id, object dataObject, int[] filter, params String[] columns)
        {
            Columns = columns;
            DataObject = dataObject;
            Filter = filter;
            Id = id;
        }
    }
}
