/*
 * Declares three radio button styles, TabPage, Toolbar and Button; each other member is an alias
 * with one of their values.
 */
namespace EvmeVio.GUI.Style.Controls
{
	/// <summary>
	/// Visual styles for the radio button control.
	/// </summary>
	public enum EvmeVioRadioButtonStyle : int
	{
		TabPage = 0,
		Toolbar = 1,
		Button = 2,
		/// <summary>
		/// Aliases equal their target, so code can tell only three styles apart.
		/// </summary>
		AlwaysNotChecked = Button,
		ButtonNoHoverRedLine = Button,
		ColorGraduation2 = Button,
		Default = TabPage,
		Drawn = Toolbar,
		Flat = Button,
		Image = Toolbar,
		ImageButton = Toolbar,
		JA_NEIN = Button,
		OpenBackground = Button,
		RadioButtonToggle = Button,
		RoundedAndShadowed = Button,
		Small = Button,
		Styled = Button,
		Switch = Button,
		Text = Button,
		Textual = Button,
		Toggle = Button,
		TwoState = Button
	}
}
