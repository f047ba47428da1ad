/*
 * Defines the contracts for Tanita scale drivers and the values they exchange. ITanitaProtocol
 * covers port setup, connection checks, starting and stopping a measurement from a
 * BodyFatParameterSet, and reporting results through ReceiveTanitaResult. ITanitaScale shows a
 * measurement dialogue that returns a BodyfatResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.Tanita
{
    public delegate ITanitaScale GetTanitaInterfaceDelegate();

    public interface ITanitaProtocol : IDisposable
    {
        string InterfaceStatus { get; }
        TanitaController.ProtocolType Protocol { get; }
        TanitaController.ProtocolType ImplementedProtocol { get; }
        Control UserConfigurationControl { get; }
        Image MeasurementButtonImage { get; }

        event ReceivedTanitaResultEventHandler ReceiveTanitaResult;
        event EventHandler ConnectionLostEvent;
        bool InitPort();
        bool CheckConnectionStatus();
        void CloseConnection();
        bool StartMeasurement(BodyFatParameterSet parameters);
        void StopMeasurement();
        BodyFatParameterSet ParameterSetFactory(int mode, EvmeVioCustomer.GenderType gender, TanitaController.TanitaBodyType bodytype,double size, int age, double taraValue, int targetPercentage, bool weightOnly, object[] additionalParameters);
        Image Logo();
        string ConnectionInfo();
        void Configure(string xml);
        string[] GetPorts();
        /// <summary>
        /// Classifies a raw result string as a StatusMessageType and passes the related text back
        /// through value.
        /// </summary>
        StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring);
    }

    public interface ITanitaScale
    {
        BodyfatResult ShowMeasurementDialogue(BodyFatParameterSet bodyFatParameters);
        void StopMeasurement();
        bool EnableModule { get; }
    }

    /// <summary>
    /// Error is -1 and Unknown is 99, so code that relies on the numbers must not treat the values
    /// as a contiguous range.
    /// </summary>
    public enum StatusMessageType
    {
        OK = 0,
        Error = -1,
        StepOn = 1,
        StepOff = 2,
        CurrentWeight = 3,
        StandbyForImpedance = 4,
        Unknown = 99
    }

    public enum TanitaBodytype
    {
        Standard = 0,
        Athlet = 2
    }

    public enum TanitaResultType
    {
        Reset = 0
    }

    public delegate void ReceivedTanitaResultEventHandler(object sender, TanitaReceiveBodyfatEventArgs receiveMethod);
}
