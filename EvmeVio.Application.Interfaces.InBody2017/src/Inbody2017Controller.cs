/*
 * Runs one body-composition measurement on a scale over a serial port by polling its status and
 * stepping through a fixed handshake. StartMeasurement asks for the current status and resumes
 * from that phase. It then alternates between sending framed commands and sleeping in 300 ms steps
 * until a reply appears in the shared command buffer. Replies arrive on the serial port's event
 * thread, where ReceiveSerialData collects one frame and queues it; the request methods on the
 * calling thread each take the next queued frame. Failures are reported through the static
 * LastEncounteredStatus and through progress events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Timers;

using log4net;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    public class Inbody2017Controller
    {
        #region Static members

        /// <summary>
        /// Static, so it is shared by every controller instance; the request methods set it when a
        /// reply is missing or wrong, or when personal data is acknowledged.
        /// </summary>
        public static InbodyStatus LastEncounteredStatus = InbodyStatus.Unknown;

        #endregion

        #region Private members

        /// <summary>
        /// Filled on the port's event thread and drained by the polling methods, which take only
        /// the oldest frame each time; a leftover reply is read as the answer to the next request.
        /// </summary>
        private readonly InbodyCommandBuffer CommandBuffer = new InbodyCommandBuffer();

        private SerialPort _port;

        /// <summary>
        /// Replaced by a new timer on every DataReceived event.
        /// </summary>
        private System.Timers.Timer _serialTimeout;

        /// <summary>
        /// Holds the last GetData result. A failed GetData sets it to null, or to a parsed data set
        /// that failed validation.
        /// </summary>
        private Inbody2017Data _receivedDataSet;

        private const int CommandTimeOut = 2000;

        private const int MeasurementTimeOut = 60000;

        private const int ScaleBootTimeOut = 10000;

        /// <summary>
        /// Step of every polling loop, so waits grow in whole steps: a 2000 ms wait ends after
        /// seven sleeps, at 2100 ms.
        /// </summary>
        private const int GeneralResponseInterval = 300;

        private const int InbodyIDLength = 14;

        private const int GenderMale = 0;

        private const char InbodyGenderMale = 'M';

        private const char InbodyGenderFemale = 'F';

        private const string InbodyHeightFormat = "###.#";

        private const string InbodyAgeFormat = "##.#";

        #endregion

        #region Properties

        /// <summary>
        /// Set by EstablishConnection and cleared by ShutdownConnection.
        /// </summary>
        public bool ConnectionEstablished { get; internal set; }

        #endregion

        #region Internal and private interface.

        internal const char CommandTerminateChar = (char)0x03;
        internal const char CommandStartChar = (char)0x02;
        internal const char DataSeparatorChar = (char)0x1B;

        private const char CommandRequestInbodyStatus = 'c';
        private const char CommandSendPersonalInformationData = 'u';
        private const char CommandRequestMeasuredData = 'd';

        private const char InbodyStatusReady = '0';
        private const char InbodyStatusAfterWeightMeasurement = '1';
        private const char InbodyStatusMeasuring = '2';
        private const char InbodyStatusMeasurementComplete = '3';

        internal static string[] GetAvailablePorts()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Accepts only a name the system lists, compared ignoring case; asking again for the port
        /// that is already open returns true without reopening it.
        /// </summary>
        internal bool EstablishConnection(string portname)
        {
            if (!PortExists(portname))
            {
                return false;
            }

            if (_port != null && _port.IsOpen && _port.PortName.ToLower() == portname.ToLower())
            {
                return true;
            }

            try
            {
                // Any other open port is closed and disposed first, so the controller holds at
                // most one port.
                if (_port != null && _port.IsOpen)
                {
                    _port.Close();
                    _port.Dispose();
                    _port = null;
                }
                // Uses 19200 baud, 8 data bits, no parity and one stop bit; the handlers are
                // attached before Open.
                _port = new SerialPort(portname, 19200, Parity.None, 8, StopBits.One);
                _port.DataReceived += ReceiveSerialData;
                _port.ErrorReceived += ReceiveError;
                _port.Open();
                // ReadChar in ReceiveSerialData decodes incoming bytes with this encoding.
                _port.Encoding = Encoding.ASCII;
                ConnectionEstablished = _port.IsOpen;
                
                return ConnectionEstablished;
            }
            catch (Exception unknownException)
            {
                ILog log = LogManager.GetLogger(GetType());
                log.Error(unknownException.ToString());
                return false;
            }
        }

        /// <summary>
        /// Resumes from the phase the scale reports. Ready runs the whole sequence,
        /// AfterWeightMeasurement starts at sending personal data, Measuring waits for completion,
        /// and MeasurementComplete only fetches data. Any other first status, including timeouts
        /// and errors, returns null without an Error progress event. Every later failure raises
        /// Error and returns null.
        /// </summary>
        internal Inbody2017Data StartMeasurement(string id, int gender, double height, int age)
        {
            UpdateInbodyProgress(InbodyProgress.Unknown);
            //Start exchange with scale. It can be in different status, each requres a different answer.
            InbodyStatus initialStatus = RequestStatus(CommandTimeOut);
            //The scale is waiting for weight data
            if (initialStatus == InbodyStatus.Ready)
            {
                UpdateInbodyProgress(InbodyProgress.WaitingForScale);
                //Get rid of possible remaining commands in the pool.
                CommandBuffer.Clear();

                // With Unknown as the expected status, any intermediate reply is tolerated until
                // the scale reports Ready, for about 10 s.
                if (!WaitForStatus(InbodyStatus.Unknown, InbodyStatus.Ready, ScaleBootTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.StepOnAndWait);

                // Fails early if the status leaves Ready for anything other than
                // AfterWeightMeasurement.
                if (!WaitForStatus(InbodyStatus.Ready, InbodyStatus.AfterWeightMeasurement, MeasurementTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.WaitingForPersonalData);

                if (!SendCustomerData(id, gender, height, age))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.CustomerDataSubmitted);

                // After the acknowledgement, any status is tolerated until Measuring is reported.
                if (!WaitForStatus(InbodyStatus.Unknown, InbodyStatus.Measuring, MeasurementTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.MeasurementInProgress);

                if (!WaitForStatus(InbodyStatus.Measuring, InbodyStatus.MeasurementComplete, MeasurementTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.MeasurementCompleted);

                if (!GetData(CommandTimeOut, out _receivedDataSet))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.DataReceived);

                return _receivedDataSet;
            }
            //The scale is waiting for personal data.
            else if (initialStatus == InbodyStatus.AfterWeightMeasurement)
            {
                if (!SendCustomerData(id, gender, height, age))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.CustomerDataSubmitted);

                if (!WaitForStatus(InbodyStatus.Unknown, InbodyStatus.Measuring, MeasurementTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.MeasurementInProgress);

                if (!WaitForStatus(InbodyStatus.Measuring, InbodyStatus.MeasurementComplete, MeasurementTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.MeasurementCompleted);

                if (!GetData(CommandTimeOut, out _receivedDataSet))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.DataReceived);

                return _receivedDataSet;
            }
            // Scale is measuring.
            else if (initialStatus == InbodyStatus.Measuring)
            {
                if (!WaitForStatus(InbodyStatus.Measuring, InbodyStatus.MeasurementComplete, MeasurementTimeOut))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.MeasurementCompleted);

                if (!GetData(CommandTimeOut, out _receivedDataSet))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.DataReceived);

                return _receivedDataSet;
            }
            // Measurement was already complete.
            else if (initialStatus == InbodyStatus.MeasurementComplete)
            {
                if (!GetData(CommandTimeOut, out _receivedDataSet))
                {
                    return InbodyError();
                }

                UpdateInbodyProgress(InbodyProgress.DataReceived);

                return _receivedDataSet;
            }

            // Timeout, Error, Unknown
            return null;
        }

        /// <summary>
        /// Never returns null: with no stored result it returns a data set built from an empty
        /// string.
        /// </summary>
        public Inbody2017Data InbodyData
        {
            get
            {
                if (_receivedDataSet != null)
                {
                    return _receivedDataSet;
                }
                
                return new Inbody2017Data("");
            }
        }

        /// <summary>
        /// A public delegate field, invoked synchronously on whichever thread reports progress;
        /// serial errors are reported from the port's event thread.
        /// </summary>
        public EventHandler<InbodyProgressEventArgs> InbodyProgressMessage;

        private void ReceiveError(object sender, SerialErrorReceivedEventArgs e)
        {
            if (_port != null)
            {
                UpdateInbodyProgress(InbodyProgress.Error, e.EventType);
            }
        }

        /// <summary>
        /// Runs on the port's event thread and reads one frame per event, up to and including the
        /// terminator.
        /// </summary>
        private void ReceiveSerialData(object sender, SerialDataReceivedEventArgs e)
        {
            // Captured by the timer callback below; the read loop spins until a terminator arrives
            // or this flag is set after 2000 ms.
            Boolean timeoutElapsed = false;
            if ((_port != null) && (_port.IsOpen))
            {
                _serialTimeout = new System.Timers.Timer()
                {
                    AutoReset = false,
                    Interval = CommandTimeOut
                };
                _serialTimeout.Elapsed += delegate(Object k, ElapsedEventArgs h)
                {
                    timeoutElapsed = true;
                    _serialTimeout.Stop();
                    return;
                };
                _serialTimeout.Start();
                String serialData = String.Empty;

                // Checks for bytes without sleeping. A frame cut off by the timeout is still
                // queued, and bytes after the terminator stay for the next event.
                while (!timeoutElapsed)
                {
                    if (_port.BytesToRead > 0)
                    {
                        Char dataValue = (Char)_port.ReadChar();
                        serialData += dataValue;
                        if (dataValue == CommandTerminateChar)
                            break;
                    }
                }

                if (!String.IsNullOrEmpty(serialData))
                {
                    CommandBuffer.AddCommand(serialData);
                }
            }
        }

        private bool PortExists(string portname)
        {
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                if (port.ToLower() == portname.ToLower())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike EstablishConnection, the name must match exactly, including case. Returns false
        /// when no matching port is held or closing throws.
        /// </summary>
        internal bool ShutdownConnection(string portname)
        {
            if ((_port != null) && (_port.PortName == portname))
            {
                try
                {
                    _port.Close();
                    _port.DataReceived -= ReceiveSerialData;
                    ConnectionEstablished = false;
                    _port.Dispose();
                    _port = null;
                    return true;
                }
                catch (Exception unknownException)
                {
                    ILog log = LogManager.GetLogger(GetType());
                    log.Error(unknownException.ToString());
                }
            }
            return false;
        }

        internal void Shutdown()
        {
            // Queued frames are dropped before the port is released.
            CommandBuffer.Clear();

            if (_port != null)
            {
                ShutdownConnection(_port.PortName);
            }
        }

        /// <summary>
        /// Sends an empty Result request and waits up to timeOut for a reply. Success needs a
        /// Result frame with data that parses into a valid data set; if the parse fails validation,
        /// data keeps that object and false is returned.
        /// </summary>
        private bool GetData(int timeOut, out Inbody2017Data data)
        {
            Inbody2017Command send = new Inbody2017Command(InbodyCommand.Result, new char[0]);

            if (!send.Send(_port))
            {
                data = null;
                return false;
            }

            // Counts slept time, not clock time; the buffer is checked every 300 ms.
            int wait = 0;

            while (CommandBuffer.Count < 1 && wait < timeOut)
            {
                Thread.Sleep(GeneralResponseInterval);

                wait += GeneralResponseInterval;
            }

            if (CommandBuffer.Count > 0)
            {
                Inbody2017Command receive = new Inbody2017Command(CommandBuffer.GetNextCommand().ToCharArray());
                if (receive.CommandType == InbodyCommand.Result && receive.Data.Length > 0)
                {
                    data = new Inbody2017Data(receive.Data);
                    return data.IsValid;
                }
            }

            // A wait below timeOut means a frame came early but was not the expected reply.
            // Otherwise it counts as a timeout, even when a wrong frame arrived on the last poll.
            if (wait < timeOut)
            {
                LastEncounteredStatus = InbodyStatus.Error;
            }
            else
            {
                LastEncounteredStatus = InbodyStatus.TimeOut;
            }

            data = null;
            return false;
        }

        private bool SendCustomerData(string id, int gender, double height, int age)
        {
            Inbody2017Command send = new Inbody2017Command(InbodyCommand.Info, InbodyCustomerDataArray(id, gender, height, age));

            // Short-circuits: a malformed frame is never sent, and the acknowledgement is awaited
            // only after a successful send.
            return send.IsValid && send.Send(_port) && WaitForAcknowledge(CommandTimeOut);
        }

        private bool WaitForAcknowledge(int timeOut)
        {
            int wait = 0;

            while (CommandBuffer.Count < 1 && wait < timeOut)
            {
                Thread.Sleep(GeneralResponseInterval);
                
                wait += GeneralResponseInterval;
            }

            if (CommandBuffer.Count > 0)
            {
                Inbody2017Command receive = new Inbody2017Command(CommandBuffer.GetNextCommand().ToCharArray());
                // An acknowledgement is an Info frame with no data.
                if (receive.CommandType == InbodyCommand.Info && receive.Data.Length == 0)
                {
                    LastEncounteredStatus = InbodyStatus.DataAcknowledged;
                    return true;
                }
            }

            if (wait < timeOut)
            {
                LastEncounteredStatus = InbodyStatus.Error;
            }
            else
            {
                LastEncounteredStatus = InbodyStatus.TimeOut;
            }

            return false;
        }

        /// <summary>
        /// Emits the id, gender, height and age fields, each followed by the separator. For id
        /// "AB12", gender 0, height 175.5 and age 34 this gives "AB12", ESC, 'M', ESC, "175.5",
        /// ESC, "34", ESC.
        /// </summary>
        private char[] InbodyCustomerDataArray(string id, int gender, double height, int age)
        {
            List<char> result = new List<char>();
            // An id shorter than 14 characters is sent whole; one of 14 or more is cut to its
            // first 13.
            char[] idArray = id.Length < InbodyIDLength ? id.ToCharArray() : id.Substring(0, InbodyIDLength - 1).ToCharArray();

            result.AddRange(idArray);
            result.Add(DataSeparatorChar);
            // Only 0 means male; every other value is sent as female.
            result.Add(gender == GenderMale ? InbodyGenderMale : InbodyGenderFemale);
            result.Add(DataSeparatorChar);
            // Uses the invariant culture, so the decimal separator is always a point. The '#'
            // placeholders drop a leading zero, so 0.5 becomes ".5".
            result.AddRange(height.ToString(InbodyHeightFormat, CultureInfo.InvariantCulture).ToCharArray());
            result.Add(DataSeparatorChar);
            // Age is an int, so no fraction digits appear, and an age of 0 gives an empty field.
            result.AddRange(age.ToString(InbodyAgeFormat).ToCharArray());
            result.Add(DataSeparatorChar);

            return result.ToArray();
        }

        /// <summary>
        /// Raises the Error progress event and returns null, so callers can return its result
        /// directly.
        /// </summary>
        private Inbody2017Data InbodyError()
        {
            UpdateInbodyProgress(InbodyProgress.Error);
            return null;
        }

        private void UpdateInbodyProgress(InbodyProgress progress)
        {
            if (InbodyProgressMessage != null)
            {
                InbodyProgressMessage(this, new InbodyProgressEventArgs(progress));
            }
        }

        private void UpdateInbodyProgress(InbodyProgress progress, SerialError error)
        {
            if (InbodyProgressMessage != null)
            {
                InbodyProgressMessage(this, new InbodyProgressEventArgs(progress, error));
            }
        }

        /// <summary>
        /// Polls the status until it equals targetStatus. It stops early when a reply differs from
        /// expectedStatus, unless expectedStatus is Unknown, and returns true only if the last
        /// reply was the target. Each poll can block for up to timeOut, so the total time can pass
        /// the deadline checked at the end of the loop.
        /// </summary>
        private bool WaitForStatus(InbodyStatus expectedStatus, InbodyStatus targetStatus, int timeOut)
        {
            InbodyStatus currentStatus;
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeOut);
            do
            {
                currentStatus = RequestStatus(timeOut);

                // Sleeps 300 ms after every reply, including the one that reaches the target.
                Thread.Sleep(GeneralResponseInterval);

                if (currentStatus == targetStatus || (currentStatus != expectedStatus && expectedStatus != InbodyStatus.Unknown))
                    break;
            }
            while (currentStatus != InbodyStatus.TimeOut && DateTime.UtcNow < deadline);

            return (currentStatus == targetStatus);
        }

        /// <summary>
        /// Sends an empty Status request and returns the status taken from the first data character
        /// of the reply. Problems come back as negative values: -3 when sending failed, -2 when
        /// nothing arrived within timeOut, and -1 for a non-Status frame or one without data. Each
        /// of these is also stored in LastEncounteredStatus; a normal status is not.
        /// </summary>
        private InbodyStatus RequestStatus(int timeOut)
        {
            Inbody2017Command send = new Inbody2017Command(InbodyCommand.Status, new char[0]);

            if (!send.Send(_port))
            {
                const int commandSendFailed = -3;
                LastEncounteredStatus = (InbodyStatus)commandSendFailed;
                return (InbodyStatus)commandSendFailed;
            }

            int wait = 0;

            while (CommandBuffer.Count < 1 && wait < timeOut)
            {
                Thread.Sleep(GeneralResponseInterval);

                wait += GeneralResponseInterval;
            }

            if (CommandBuffer.Count > 0)
            {
                Inbody2017Command receive = new Inbody2017Command(CommandBuffer.GetNextCommand().ToCharArray());
                if (receive.CommandType != InbodyCommand.Status)
                {
                    const int returnedWrongCommand = -1;
                    LastEncounteredStatus = (InbodyStatus)returnedWrongCommand;
                    return (InbodyStatus)returnedWrongCommand;
                }
                if (receive.Data.Length < 1)
                {
                    const int returnedNoDataError = -1;
                    LastEncounteredStatus = (InbodyStatus)returnedNoDataError;
                    return (InbodyStatus)returnedNoDataError;
                }
                return CharToStatus(receive.Data[0]);
            }
            const int returnedTimeoutError = -2;
            LastEncounteredStatus = (InbodyStatus)returnedTimeoutError;
            return (InbodyStatus)returnedTimeoutError;
        }

        /// <summary>
        /// Returns the member whose numeric value equals the character's code; a character that
        /// matches no member gives Unknown.
        /// </summary>
        private InbodyStatus CharToStatus(char character)
        {
            foreach (int value in Enum.GetValues(typeof(InbodyStatus)))
            {
                if ((UInt16)value == character)
                {
                    return (InbodyStatus)value;
                }
            }
            return InbodyStatus.Unknown;
        }

        #endregion
    }
}
