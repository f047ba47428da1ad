namespace EvmeVio.GUI.Style.Controls.TagCloud
{
	/// <summary>
	/// Positioning of tags in the cloud.
	/// </summary>
	public enum LayoutType
	{
		/// <summary>
		/// The two ways tags can be placed in the cloud.
		/// </summary>
		Typewriter,
		Spiral,
	}
}
