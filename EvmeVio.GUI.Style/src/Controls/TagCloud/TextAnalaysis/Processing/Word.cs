using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing
{
    /// <summary>
    /// A word of the cloud and how often it occurs.
    /// </summary>
    public class Word : IWord
    {
        public Word(string text, int occurrences)
        {
            Text = text;
            Occurrences = occurrences;
        }

        public string Text { get; private set; }

        public int Occurrences { get; private set; }

        public string GetCaption()
        {
            return Text;
        }

        /// <summary>
        /// More occurrences sort first; equal counts sort by text.
        /// </summary>
        public int CompareTo(IWord other)
        {
            int result = other.Occurrences.CompareTo(Occurrences);
            return result != 0 ? result : string.Compare(Text, other.Text, StringComparison.CurrentCulture);
        }
    }

    public static class WordExtensions
    {
        /// <summary>
        /// The most frequent words first.
        /// </summary>
        public static IEnumerable<IWord> SortByOccurences(this IEnumerable<IWord> words)
        {
            return words.OrderBy(w => w, Comparer<IWord>.Create((a, b) => a.CompareTo(b)));
        }
    }
}
