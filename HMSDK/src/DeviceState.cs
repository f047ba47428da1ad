/*
 * Names device connection and binding states; Error is zero, the default.
 */
namespace HMSDK
{
    public enum DeviceState
    {
        Error,
        Online,
        Offline,
        Connecting,
        Refreshing,
        Late,
        Binding,
        Unbinding,
        Unbound,
    }
}
