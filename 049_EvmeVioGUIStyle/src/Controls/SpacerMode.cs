namespace EvmeVio.GUI.Style.Controls
{
	/// <summary>
	/// Enumeration of modes, spacer is possible to display
	/// </summary>
	public enum SpacerMode
	{
		/// <summary>
		/// Says which sides of a spacer get a divider line.
		/// </summary>
		NoLine = 0, LeftLine = 1, RightLine = 2, BothLines  = 3,
		BackgroundColor,
		Block,
		BorderBasedDock,
		Both,
		Dotted,
		EveryLine,
		Fill,
		Fixed,
		Index,
		Left,
		LightAreaWithBorder,
		Line,
		LineOnly,
		Manage,
		NoBar,
		RIGHT,
		Right,
		RightLineSpacer,
		Separator,
		ShowLine,
		Small,
		SpacerWhite,
		SpacerWithShadow,
		TransitionOnly,
		VerticalRight,
		ZebraStripes,
		withVerticalLine
	}
}
