/*
 * License kinds; explicit values 0 to 2 keep integer casts stable.
 */
namespace EvmeVio.Application.Dongle
{
	public enum LicenseType
	{
		SingleUser = 0,
		MultiUser = 1,
		PersonalTrainer = 2
	}
}
