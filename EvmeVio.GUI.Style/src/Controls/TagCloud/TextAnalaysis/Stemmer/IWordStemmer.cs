/*
 * Declares a single method that maps one word to its stem string.
 */
namespace EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Stemmer
{
	public interface IWordStemmer
	{
		string GetStem(string word);
	}
}
