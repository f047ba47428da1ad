/*
 * Names device kinds with power-of-two values, so each occupies its own bit.
 */
namespace HMSDK
{
    public enum DeviceType
    {
        BloodPressureMonitor = 1,
        BloodGlucoseMonitor = 2,
        Scale = 4,
    }
}
