/*
 * Lists the stages of a scale measurement, from not connected through weight and impedance
 * measurement to finished, with negative values for Error and Unknown.
 */
namespace EvmeVio.Application.Interfaces.Evderel.Controls
{
    public enum MeasurementProgressStatus
    {
        NotConnected = 1,
        Idle = 2,
        ReceivingUserData = 3,
        DataReceived = 4,
        StepOn = 5,
        MeasureWeight = 6,
        ConfirmMemberInfo = 7,
        DisconnectedForImpedanceMeasurement = 8,
        MeasureImpedance = 9,
        MeasurementFinished = 10,
        MeasurementFinishedNoDataReceived = 11,
        Error = -2,
        Unknown = -1
    }
}
