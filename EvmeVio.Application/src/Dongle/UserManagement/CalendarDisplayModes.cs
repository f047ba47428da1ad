/*
 * Width at which a team member's calendar is shown.
 */
namespace EvmeVio.Application.Dongle.UserManagement
{
	public enum CalendarDisplayModes
	{
		FullSize = 0,
		SlimSize = 1
	}
}
