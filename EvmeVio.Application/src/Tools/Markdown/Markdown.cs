namespace EvmeVio.Application.Tools.Markdown
{
    /// <summary>
    /// Converts Markdown text (customer file entries, descriptions) to HTML; the conversion is
    /// done by the Markdig package.
    /// </summary>
    public class Markdown
    {
        public string Transform(string text)
        {
            return Markdig.Markdown.ToHtml(text ?? string.Empty);
        }
    }
}
