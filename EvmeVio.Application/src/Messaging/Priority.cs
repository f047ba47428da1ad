namespace EvmeVio.Application.Messaging
{
	/// <summary>
	/// Integer values may not be overlapping (no values 1,2,3)
	/// because there are bitwise operations with this
	/// </summary>
	public enum Priority
	{
		/// <summary>
		/// Without [Flags], a combined value such as Normal | High prints as 6.
		/// </summary>
		Lower = 1,
		Normal = 2,
		High = 4,
		VeryHigh = 8
	}
}
