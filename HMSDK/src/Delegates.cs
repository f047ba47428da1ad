/*
 * Declares a parameterless delegate type with no return value.
 */
namespace HMSDK
{
	public delegate void SdkEvent();
}
