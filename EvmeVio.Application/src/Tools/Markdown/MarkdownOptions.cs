/*
 * Plain settings holder with five boolean switches and one suffix string, all false or null until
 * set.
 */
namespace EvmeVio.Application.Tools.Markdown
{
    public class MarkdownOptions
    {
        public bool AutoHyperlink { get; set; }
        public bool AutoNewlines { get; set; }
        public string EmptyElementSuffix { get; set; }
        public bool EncodeProblemUrlCharacters { get; set; }
        public bool LinkEmails { get; set; }
        public bool StrictBoldItalic { get; set; }
    }
}
