/*
 * Names error kinds, numbered implicitly upward from zero, so an unset ErrorType field defaults to
 * None.
 */
namespace HMSDK
{
    public enum ErrorType
    {
        None,
        UnbindingDevice,
        StartingSDK,
        ExitingSDK,
        SameResponse,
        SameCommand,
        DiscardCommandWithoutResponse,
        SendingBloodGlucoseMeasurement,
        SendingBloodPressureMeasurement,
        SendingBodyMeasurement,
        UnavailableAction
    }
}
