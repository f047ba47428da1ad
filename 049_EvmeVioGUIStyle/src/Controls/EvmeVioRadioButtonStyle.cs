namespace EvmeVio.GUI.Style.Controls
{
	/// <summary>
	/// Visual styles for the radio button control.
	/// </summary>
	public enum EvmeVioRadioButtonStyle : int
	{
		TabPage = 0,
		Toolbar = 1,
		Button = 2
	}
}
