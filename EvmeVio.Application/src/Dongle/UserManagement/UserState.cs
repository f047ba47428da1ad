/*
 * Role of a team member; the default value 0 is Administrator.
 */
namespace EvmeVio.Application.Dongle.UserManagement
{
	public enum UserState
	{
		Administrator = 0,
		User = 1,
		Guest = 2
	}
}
