using System;

namespace EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing
{
	/// <summary>
	/// Interface representing just some word.
	/// </summary>
	public interface IWord : IComparable<IWord>
	{
		string Text { get; }
		/// <summary>
		/// The number of times the word occurs.
		/// </summary>
		int Occurrences { get; }
		/// <summary>
		/// Returns word caption (i.e. human-readable representation).
		/// </summary>
		string GetCaption();
	}
}
