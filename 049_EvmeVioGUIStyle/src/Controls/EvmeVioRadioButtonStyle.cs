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
		AlwaysNotChecked,
		ButtonNoHoverRedLine,
		ColorGraduation2,
		Default,
		Drawn,
		Flat,
		Image,
		ImageButton,
		JA_NEIN,
		OpenBackground,
		RadioButtonToggle,
		RoundedAndShadowed,
		Small,
		Styled,
		Switch,
		Text,
		Textual,
		Toggle,
		TwoState
	}
}
