/*
 * Gives names to the command codes and status codes the InBody interface works with and to the UI
 * progress steps. It also declares a parameterless factory delegate that returns an
 * InBodyInterface. Negative members stand for states outside the positive code values.
 */
namespace EvmeVio.Application.Interfaces.InBody2017
{
    public enum InbodyCommand
    {
        Status = 0x63,
        Info = 0x75,
        Result = 0x64,
		Unknown = -1
    }

    public enum InbodyStatus
    {
        Ready = 0x30,
        AfterWeightMeasurement = 0x31,
        Measuring = 0x32,
        MeasurementComplete = 0x33,
        DataAcknowledged = 0,
        Unknown = -1,
        TimeOut = -2,
        Error = -3
    }

    /// <summary>
    /// The numeric order of these steps is not the order of the progress-bar percentages used by
    /// Inbody2017ProgressControl.
    /// </summary>
    public enum InbodyProgress
    {
        Unknown = -1,
        Error = -2,
        WaitingForScale = 0,
        StepOnAndWait = 1,
        WaitingForPersonalData = 2,
        CustomerDataSubmitted = 3,
        MeasurementInProgress = 4,
        MeasurementCompleted = 5,
        DataReceived = 6
    }

    public delegate InBodyInterface Inbody2017InterfaceDelegate();
}
