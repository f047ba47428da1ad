namespace EvmeVio.ApplicationFramework.Utils
{
    /// <summary>
    /// One CSV column: the property whose value it shows and the title written in the header row.
    /// </summary>
    public class CustomHeader
    {
        public CustomHeader(string propertyName, string title)
        {
            PropertyName = propertyName;
            Title = title;
        }

        public string PropertyName { get; }

        public string Title { get; }
    }
}
