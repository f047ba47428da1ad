/*
 * Defines four spacer line modes, numbered 0 to 3, plus many alias names that each reuse one of
 * those four values.
 */
namespace EvmeVio.GUI.Style.Controls
{
	/// <summary>
	/// Enumeration of modes, spacer is possible to display
	/// </summary>
	public enum SpacerMode
	{
		/// <summary>
		/// BothLines is 3, which equals LeftLine (1) plus RightLine (2).
		/// </summary>
		NoLine = 0, LeftLine = 1, RightLine = 2, BothLines  = 3,
		/// <summary>
		/// Each alias below has the same value as its target, so turning a value back into a name
		/// may give any of the names that share it.
		/// </summary>
		BackgroundColor = NoLine,
		Block = NoLine,
		BorderBasedDock = BothLines,
		Both = BothLines,
		Dotted = LeftLine,
		EveryLine = BothLines,
		Fill = NoLine,
		Fixed = NoLine,
		Index = LeftLine,
		Left = LeftLine,
		LightAreaWithBorder = BothLines,
		Line = LeftLine,
		LineOnly = LeftLine,
		Manage = NoLine,
		NoBar = NoLine,
		RIGHT = RightLine,
		Right = RightLine,
		RightLineSpacer = RightLine,
		Separator = LeftLine,
		ShowLine = LeftLine,
		Small = NoLine,
		SpacerWhite = NoLine,
		SpacerWithShadow = RightLine,
		TransitionOnly = NoLine,
		VerticalRight = RightLine,
		ZebraStripes = BothLines,
		withVerticalLine = LeftLine
	}
}
