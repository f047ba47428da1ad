namespace EvmeVio.GUI.Style
{
	/// <summary>
	/// The values are colour strength in percent. The action bar casts computed values from 100
	/// down to 10 into this type.
	/// </summary>
	public enum ColorGraduations
	{
		ColorFull = 100,
        Color85 = 85,
		Color70 = 70,
		Color55 = 55,
		Color40 = 40,
        Color25 = 25,
		Color10 = 10,
		Black,
		C500,
		Color100,
		G100,
		Graduation100,
		Gray_100,
		Header,
		LightLighter,
		Maximum,
		NinetySix,
		P100,
		Percent100,
		Product2,
		Saturated,
		Sec100,
		Unmodified,
		Up85,
		Value200,
		White,
		_100,
		medium 
	}
}
