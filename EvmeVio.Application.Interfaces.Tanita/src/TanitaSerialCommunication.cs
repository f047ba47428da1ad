/*
 * Opens a serial connection to a scale, sends text commands and reads line-based replies. A reply
 * is read in one of two ways: directly by the sending method, or by the DataReceived handler,
 * which runs only while the static listener flag is set. When that handler reads a line, it stores
 * the line in ResultString, raises ReceivedResultEvent and signals the wait handle that
 * SendAndReceive blocks on. Every successful OpenSerialPort clears the listener flag, so
 * StartTanitaListener has to be called after the port is opened. ComParameters holds the port
 * settings and round-trips them through XML.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using log4net;

namespace EvmeVio.Application.Interfaces.Tanita {
    public class TanitaSerialCommunication : IDisposable {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (TanitaSerialCommunication));
        /// <summary>
        /// Raised from PortDataReceived, which SerialPort invokes on a worker thread, so handlers
        /// that touch controls must marshal to the UI thread.
        /// </summary>
        public EventHandler ReceivedResultEvent;
        private SerialPort _port;
        /// <summary>
        /// A fresh unsignalled instance is created only when OpenSerialPort goes through the
        /// reused-open or newly-built branch. Reapplying settings to an already open port of the
        /// same name keeps the existing instance.
        /// </summary>
        private ManualResetEvent _waitForReply;
        private const bool ExtendedCOMPortChecking = true;
        /// <summary>
        /// This flag is static, so starting or stopping the listener affects every instance in the
        /// process.
        /// </summary>
        private static bool _asynchroneousListenerActive;

        /// <summary>
        /// When true, the listener turns itself off after the first received line, which gives one
        /// result per StartTanitaListener call.
        /// </summary>
        public bool Autostop { private get; set; }
        public string CommStatus { get; private set; }
        public bool CheckPortStatus => _port != null && _port.IsOpen;
        /// <summary>
        /// Holds the last line read by the listener. It is "" when the event fired with no bytes
        /// buffered.
        /// </summary>
        public string ResultString { get; private set; }

        public void Dispose() {
            CloseSerialPort();
        }

        /// <summary>
        /// Returns false when the port name is not among the ports currently reported by the
        /// system. Same port name: reapplies the settings. Another port name: closes the old one. Otherwise
        /// a new port is built and opened.
        /// </summary>
        public bool OpenSerialPort(ComParameters comParameters) {
            // This also returns false when enumerating ports fails, because GetAvailablePorts then
            // yields an empty array.
            if (!ComPortAvailable(comParameters.PortName)) {
                return false;
            }

            if (_port != null && _port.PortName == comParameters.PortName) {
                _port.BaudRate = comParameters.BaudRate;
                _port.DataBits = comParameters.DataBits;
                _port.Encoding = comParameters.Encoding;
                _port.Handshake = comParameters.Handshake;
                // An empty line terminator falls back to CR LF, matching FactorizePort.
                _port.NewLine = comParameters.NewLineCode == "" ? "\r\n" : comParameters.NewLineCode;
                _port.Parity = comParameters.Parity;
                _port.StopBits = comParameters.StopBits;

                // ReadLine throws once 2000 ms pass without a complete line, and writes fail after
                // 500 ms. Every caller catches these and returns "" or false.
                _port.ReadTimeout = 2000;
                _port.WriteTimeout = 500;
                // Removing the handler before adding it keeps exactly one subscription, even after
                // repeated opens of the same port.
                _port.ErrorReceived -= PortErrorReceived;
                _port.ErrorReceived += PortErrorReceived;
                _port.DataReceived -= PortDataReceived;
                _port.DataReceived += PortDataReceived;

                // Disable event triggering in case the COM port is permanently open and not only reopened
                _asynchroneousListenerActive = false;
                Logger.Debug("Open serial port: Port assigned at" + _port.PortName + ".");
                // A closed port with the matching name falls through. It is not closed below
                // because its name matches, and it is not open, so a new port is built in its
                // place.
                if (_port.IsOpen) {
                    _port.DiscardInBuffer();
                    _port.DiscardOutBuffer();
                    return true;
                }
            }

            // A port under a different name than requested is closed, so the requested one is built
            // below. The next block is reached only when that close failed: the port is reused as it is.
            if (_port != null && _port.PortName != comParameters.PortName) {
                CloseSerialPort();
            }
            if (_port != null && _port.IsOpen) {
                _port.ReadTimeout = 2000;
                _port.WriteTimeout = 500;
                _port.ErrorReceived -= PortErrorReceived;
                _port.ErrorReceived += PortErrorReceived;
                // Disable event triggering in case the COM port is permanently open and not only reopened
                _asynchroneousListenerActive = false;
                Logger.Debug("Open serial port: Port already (and left) open at" + _port.PortName + ".");
                _asynchroneousListenerActive = false;
                _port.DataReceived -= PortDataReceived;
                _port.DataReceived += PortDataReceived;
                // A new unsignalled event keeps a signal left over from earlier traffic from
                // ending the next SendAndReceive wait early.
                _waitForReply = new ManualResetEvent(false);
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
                return true;
            }

            // No port exists or port is hosting a different device than before
            _port = FactorizePort(comParameters);
            // FactorizePort leaves PortName unset when NewLineCode is empty, so the name is
            // assigned here before opening.
            if (!_port.IsOpen) {
                _port.ReadTimeout = 2000;
                _port.WriteTimeout = 500;
                _port.ErrorReceived += PortErrorReceived;
                _port.PortName = comParameters.PortName;
                if (!_port.IsOpen) {
                    try {
                        _port.Open();
                    }
                    catch (Exception e) {
                        // _port keeps the new, closed instance, so a later send fails
                        // ExtendedCOMPortCheck.
                        Logger.Warn("Open serial port failed for " + _port.PortName + "\r\n" + e);
                        return false;
                    }
                }
                _asynchroneousListenerActive = false;
                _port.DataReceived += PortDataReceived;
                _waitForReply = new ManualResetEvent(false);
                // Stale bytes are dropped so that the first read sees only replies to commands
                // sent after this open.
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
                return _port.IsOpen;
            }
            return false;
        }

        private static bool ComPortAvailable(string portName) {
            // The comparison is exact: "com3" does not match a reported "COM3".
            return !string.IsNullOrEmpty(portName) && GetAvailablePorts().Any(availablePort => availablePort == portName);
        }

        public void CloseSerialPort() {
            if (_port == null) {
                return;
            }
            try {
                if (_port.IsOpen) {
                    _port.DiscardInBuffer();
                    _port.DiscardOutBuffer();
                    // If closing or disposing throws, _port keeps its reference and the error is
                    // only logged.
                    _port.Close();
                }
                _port.Dispose();
                _port = null;
            }
            catch (Exception e) {
                if (_port != null) {
                    Logger.Error("Error closing port " + _port.PortName + "\r\n" + e);
                }
                else {
                    Logger.Error("Error closing port\r\n" + e);
                }
            }
        }

        private static SerialPort FactorizePort(ComParameters comParameters) {
            if (string.IsNullOrEmpty(comParameters.PortName)) {
                return null;
            }
            if (comParameters.NewLineCode == "") {
                return new SerialPort {
                    Handshake = comParameters.Handshake,
                    BaudRate = comParameters.BaudRate,
                    DataBits = comParameters.DataBits,
                    Parity = comParameters.Parity,
                    Encoding = comParameters.Encoding,
                    StopBits = comParameters.StopBits,
                    NewLine = "\r\n"
                };
            } else {
                return new SerialPort {
                    Handshake = comParameters.Handshake,
                    BaudRate = comParameters.BaudRate,
                    DataBits = comParameters.DataBits,
                    Parity = comParameters.Parity,
                    Encoding = comParameters.Encoding,
                    StopBits = comParameters.StopBits,
                    NewLine = comParameters.NewLineCode,
                    PortName = comParameters.PortName
                };
            }
        }

        /// <summary>
        /// Must follow OpenSerialPort, because each successful open resets this flag.
        /// </summary>
        public static void StartTanitaListener() {
            _asynchroneousListenerActive = true;
        }

        public void StopTanitaListener() {
            _asynchroneousListenerActive = false;
        }

        private void PortDataReceived(object sender, SerialDataReceivedEventArgs e) {
            if (!_asynchroneousListenerActive) {
                return;
            }
            try {
                // At most one line is read per event, and ReadLine may block up to the 2000 ms
                // read timeout. Any exception is logged, and then neither the event nor the wait
                // signal happens.
                ResultString = _port.BytesToRead > 0 ? _port.ReadLine() : "";
                if (ReceivedResultEvent != null) {
                    ReceivedResultEvent(this, new EventArgs());
                }

                // This lets the 400 ms wait in SendAndReceive end as soon as a reply has arrived.
                _waitForReply.Set();
                if (Autostop) {
                    StopTanitaListener();
                }
            } catch (Exception ex) {
                Logger.Error("IO Exception on port " + _port?.PortName + "\r\n" + ex);
            }
        }

        private string PrintPortDetails() {
            return "Handshake: " + _port.Handshake + "\r\nBaud: " + _port.BaudRate + "\r\nParity: " + _port.Parity +
                "\r\nDatenbitlänge: " + _port.DataBits;
        }

        private static void PortErrorReceived(object sender, SerialErrorReceivedEventArgs e) {
            log4net.LogManager.GetLogger(typeof (TanitaSerialCommunication)).Error(e);
            Console.WriteLine(e.ToString());
        }

        /// <summary>
        /// Returns an empty array when the system query throws, so callers always receive a
        /// non-null array.
        /// </summary>
        public static string[] GetAvailablePorts() {
            try {
                return SerialPort.GetPortNames();
            } catch (Exception e) {
                Logger.Error("GetPortNames: " + e);
            }
            return new string[0];
        }

        private bool ExtendedCOMPortCheck() {
            if (_port == null) {
                return false;
            }
            // The port counts as usable only if it is still listed by the system and open. An
            // unplugged USB adapter fails the first test.
            if (ComPortAvailable(_port.PortName) && _port.IsOpen) {
                return true;
            }
            CommStatus = "COM hardware disconnected";
            Logger.Error("COM hardware disconnected on port " + _port.PortName);
            return false;
        }

        /// <summary>
        /// Writes cmd and then waits the given delay plus up to 400 ms before reading one line.
        /// With delay 100, a silent device returns "" after about 500 ms. A reply missing its line
        /// terminator can add up to the 2000 ms read timeout.
        /// </summary>
        public string SendAndReceive(string cmd, bool noresponse = false, int delay = 100) {
            if (string.IsNullOrEmpty(cmd)) {
                return "";
            }
            CommStatus = "";
            // CommStatus is cleared first, so after a call it describes only this call's failure.
            if (!ExtendedCOMPortCheck()) {
                return "";
            }
            try {
                _port.WriteLine(cmd);
            } catch (Exception) {
                CommStatus = "Timeout";
                _port.DiscardOutBuffer();
                _port.DiscardInBuffer();
                return "";
            }
            Thread.Sleep(delay);
            _waitForReply.WaitOne(400);
            // Reset happens whether or not a signal came, so the next call waits again.
            _waitForReply.Reset();

            try {
                string response = "";
                // While the listener is active, the handler may already have consumed the reply
                // into ResultString, leaving nothing to read here.
                if (_port != null && _port.IsOpen && _port.BytesToRead > 0) {
                    response = _port.ReadLine();
                }

                return response;
            } catch {
                return "";
            }
        }

        /// <summary>
        /// An empty command counts as success without touching the port. After a write, the 50 ms
        /// pause gives the device time before the next command.
        /// </summary>
        public bool SendCommand(string cmd) {
            if (string.IsNullOrEmpty(cmd)) {
                return true;
            }
            CommStatus = "";
            if (!ExtendedCOMPortCheck()) {
                return false;
            }
            try {
                _port.WriteLine(cmd);
            } catch (Exception) {
                CommStatus = "Timeout";
                if (_port.IsOpen) {
                    _port.DiscardOutBuffer();
                    _port.DiscardInBuffer();
                }
                return false;
            }
            Thread.Sleep(50);
            return true;
        }

        public List<string> CheckParameters(string command) {
            List<string> response = new List<string>();

            // Lines already buffered are collected first, so the result can include output that
            // came before this command.
            while (_port.BytesToRead > 0 && _port != null) {
                response.Add(_port.ReadLine());
            }
            SendCommand(command);
            // Every line that arrived within 200 ms after the command is collected. Each ReadLine
            // still waits up to the read timeout for a partial line to finish.
            Thread.Sleep(200);
            while (_port.BytesToRead > 0) {
                string line = _port.ReadLine();
                response.Add(line);
            }
            return response;
        }
    }

    /// <summary>
    /// Defaults: 9600 baud, 8 data bits, one stop bit, RTS plus XOn/XOff handshake, CR LF
    /// terminator. Parity keeps the enum's zero value.
    /// </summary>
    [XmlRoot("comParameters")]
    public class ComParameters {
        [XmlElement("portName")] public string PortName = "";
        [XmlElement("baudRate")] public int BaudRate = 9600;
        [XmlElement("handshake")] public Handshake Handshake = Handshake.RequestToSendXOnXOff;
        [XmlElement("parity")] public Parity Parity;
        [XmlElement("dataBits")] public int DataBits = 8;
        /// <summary>
        /// The encoding is excluded from XML, so any instance produced by FromXml carries the ASCII
        /// default.
        /// </summary>
        [XmlIgnore] public System.Text.Encoding Encoding = System.Text.Encoding.ASCII;
        [XmlElement("stopBits")] public StopBits StopBits = StopBits.One;
        [XmlElement("newLineCode")] public string NewLineCode = "\r\n";

        public ComParameters() {}

        public ComParameters(string portName, Handshake handshake, int baudRate, int dataBits, Parity parity,
            System.Text.Encoding encoding, StopBits stopBits, string newLineCode) {
            PortName = portName;
            Handshake = handshake;
            BaudRate = baudRate;
            DataBits = dataBits;
            Parity = parity;
            Encoding = encoding;
            StopBits = stopBits;
            NewLineCode = newLineCode;
            // XML deserialization bypasses this constructor, so an empty terminator can still
            // arrive that way. OpenSerialPort and FactorizePort map it to CR LF as well.
            if (NewLineCode == "") {
                NewLineCode = "\r\n";
            }
        }

        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof (ComParameters));

        public ComParameters FromXml(string xml) {
            using (System.IO.StringReader r = new System.IO.StringReader(xml)) {
                try {
                    // Any malformed or mismatched XML yields a default instance instead of an
                    // exception. The result never depends on the instance it is called on.
                    return ((ComParameters) _serializer.Deserialize(r));
                }
                catch {}
                return new ComParameters();
            }
        }

        public string ToXml() {
            using (System.IO.StringWriter s = new System.IO.StringWriter()) {
                // Serializes every public field except Encoding, under the root element
                // comParameters.
                _serializer.Serialize(s, this);
                return s.ToString();
            }
        }
    }
}
