/*
 * Undefined is -1, so the default zero means Visible, not unset.
 */
namespace EvmeVio.Application.Dongle.UserManagement
{
	public enum CalendarVisibility
	{
		Undefined = -1,
		Visible = 0,
		PrivateCalendar = 1,
		CalendarOff = 2
	}
}
