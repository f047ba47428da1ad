/*
 * Defines seven colour graduation levels, from 100 down to 10 in steps of 15. The action bar gives
 * its nth button 100 - 15*min(n, 6), so button 0 gets 100 and button 6 and later get 10.
 */
namespace EvmeVio.GUI.Style
{
	public enum ColorGraduations
	{
		ColorFull = 100,
        Color85 = 85,
		Color70 = 70,
		Color55 = 55,
		Color40 = 40,
        Color25 = 25,
		Color10 = 10,
		/// <summary>
		/// Each alias below reuses the value of the name it points to, so code comparing values
		/// cannot tell an alias from its target.
		/// </summary>
		Black = ColorFull,
		C500 = ColorFull,
		Color100 = ColorFull,
		G100 = ColorFull,
		Graduation100 = ColorFull,
		Gray_100 = ColorFull,
		Header = ColorFull,
		LightLighter = Color10,
		Maximum = ColorFull,
		NinetySix = ColorFull,
		P100 = ColorFull,
		Percent100 = ColorFull,
		Product2 = Color85,
		Saturated = ColorFull,
		Sec100 = ColorFull,
		Unmodified = ColorFull,
		Up85 = Color85,
		Value200 = ColorFull,
		White = Color10,
		_100 = ColorFull,
		medium = Color55 
	}
}
