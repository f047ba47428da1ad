/*
 * Product edition; the default value 0 is Basic, and Demo is 2.
 */
namespace EvmeVio.Application.Dongle
{
	public enum VersionType
	{
		Basic = 0,
		Professional = 1,
		Demo = 2
	}
}
