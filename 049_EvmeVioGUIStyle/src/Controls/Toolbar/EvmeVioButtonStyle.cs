namespace EvmeVio.GUI.Style.Controls.Toolbar
{
	/// <summary>
	/// Available EvmeVioButtonStyles
	/// </summary>
	public enum EvmeVioButtonStyle
	{
		/// <summary>
		/// Visual variants for toolbar buttons.
		/// </summary>
		Default = 0,
		OkButton = 1,
		CancelButton = 2,
		YellowButton = 3
	}
}
