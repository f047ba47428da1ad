 namespace EvmeVio.GUI.Style.Controls.ListBox
{
	/// <summary>
	/// An event handler

	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="item">The item.</param>
	public delegate void ItemCheckStateChangedEventHandler(object sender, EvmeVioListItem item); 
}
