namespace EvmeVio.Application.Globalization

{
	/// <summary>
	/// Summary description for DictionaryType.
	/// </summary>

	public enum DictionaryType
	{
		/// <summary>
		/// There are no explicit values, so System is 0 and UI is 1.
		/// </summary>
		System,
		UI
	}
}
