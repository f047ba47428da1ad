/*
 * Holds at most one scale protocol object and routes the host's calls to it. Configure reads the
 * user XML and CreateInterface replaces any previous protocol: it unsubscribes, closes and
 * disposes the old one, then builds, configures and subscribes the new one. StartService opens the
 * port and attaches the result and connection-lost handlers; StopService detaches them and closes
 * the port. Results reach the host through ReceiveTanitaResult only when they come from the
 * current protocol, and a lost connection raises StatusChanged. BC601 has no protocol object;
 * StartMeasurement handles it with a CSV import. The expected order is Configure, then
 * StartService or OpenConnection, then ParameterSet and StartMeasurement.
 */
using System;
using System.Drawing;
using System.IO.Ports;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Selects one scale protocol from the user configuration and forwards its results and status
    /// to the host.
    /// </summary>
    public class TanitaController : IDisposable
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(TanitaController));

        /// <summary>
        /// Status maps onto these values. Error means no interface exists, Timeout means the
        /// interface reports its port as down, and OK covers everything else.
        /// </summary>
        public enum ConnectionStatus
        {
            OK,
            Timeout,
            Error
        }

        /// <summary>
        /// The members have no explicit values, so they are numbered from Undefined = 0 to
        /// TanitaMC580 = 10. Inserting a member in the middle changes the number of every member
        /// after it.
        /// </summary>
        public enum ProtocolType
        {
            Undefined,
            TanitaBC418MA,
            TanitaSC330S,
            TanitaBC420MA,
            TanitaBF350,
            TanitaBC601,
            TanitaMC980MA,
            TanitaMC780MA,
            TanitaDC360,
            TanitaDC430MA,
            TanitaMC580
        };

        public enum TanitaResult
        {
            OK,
            Error
        }

        /// <summary>
        /// The BF350 protocol sends these numbers as a single digit. Male is sent as "D11" and
        /// Female as "D12", and the read-back check searches for the same strings.
        /// </summary>
        public enum TanitaGender
        {
            Male = 1,
            Female = 2
        };

        public enum TanitaBodyType
        {
            Standard = 0,
            /// <summary>
            /// The value is 2, but the BF350 factory converts anything non-Standard into
            /// TanitaBodytype.Athlete.
            /// </summary>
            Athlethic = 2	// Only males in athlethic mode
        };

        /// <summary>
        /// This is null until Configure selects a supported protocol, and it becomes null again
        /// when BC601 or Undefined is configured. Most members return a default value while it is
        /// null.
        /// </summary>
        private ITanitaProtocol _currentInterface;
        /// <summary>
        /// CreateInterface stores this before the switch, so BC601 is still recorded even though it
        /// gets no interface. StartMeasurement relies on that to run its CSV import.
        /// </summary>
        private ProtocolType _protocol;

        public string InterfaceStatus
        {
            get 
            {
                if(_currentInterface == null)
                {
                    return "Interface not defined.";
                }
                else
                {
                    return _currentInterface.InterfaceStatus;
                }
            }
        }

        /// <summary>
        /// This is copied from the user configuration in Configure and is only stored here.
        /// </summary>
        public bool IsActive {get; private set;}

        public void Dispose()
        {
            // Unsubscribes after Dispose so a late event is not forwarded by a disposed
            // controller.
            if (_currentInterface == null) return;
            _currentInterface.Dispose();
            _currentInterface.ReceiveTanitaResult -= ReceiveTanitaResultFromInterface;
        }

        public event EventHandler ReceiveTanitaResult;
        public event EventHandler StatusChanged;

        public ProtocolType CurrentScaleType
        {
            get { return _protocol; }
        }

        /// <summary>
        /// Returns null when no protocol has been created.
        /// </summary>
        public Image ConnectionLogo()
        {
            if (_currentInterface != null)
            {
                return _currentInterface.Logo();
            }
            return null;
        }

        /// <summary>
        /// BC420MA reuses the SC330S protocol and DC430MA reuses DC360. BC601 and Undefined get no
        /// interface.
        /// </summary>
        private void CreateInterface(ProtocolType protocol, string protocolConfig)
        {
            _protocol = protocol;
            if (_currentInterface != null)
            {
                _currentInterface.ReceiveTanitaResult -= ReceiveTanitaResultFromInterface;
                _currentInterface.ConnectionLostEvent -= ReceiveConnectionLost;
                // The protocols' Dispose leaves the port open; CloseConnection releases it.
                _currentInterface.CloseConnection();
                _currentInterface.Dispose();
            }
            switch (protocol)
            {
                case ProtocolType.TanitaMC980MA:
                    _currentInterface = new TanitaMC980MAProtocol();
                    break;
                case ProtocolType.TanitaMC780MA:
                    _currentInterface = new TanitaMC780MAProtocol();
                    break;
                case ProtocolType.TanitaMC580:
                    _currentInterface = new TanitaMC580Protocol();
                    break;
                case ProtocolType.TanitaBC418MA:
                    _currentInterface = new TanitaBC418MAProtocol();
                    break;
                case ProtocolType.TanitaSC330S:
                    _currentInterface = new TanitaSC330SProtocol();
                    break;
                case ProtocolType.TanitaBC420MA:
                    _currentInterface = new TanitaSC330SProtocol();
                    break;
                case ProtocolType.TanitaBF350:
                    _currentInterface = new TanitaBF350Protocol();
                    break;
                case ProtocolType.TanitaDC360:
                    _currentInterface = new TanitaDC360Protocol();
                    break;
                case ProtocolType.TanitaDC430MA:
                    _currentInterface = new TanitaDC360Protocol();
                    break;
                default:
                    _currentInterface = null;
                    break;
            }
            // BC601 and Undefined stop here, with no configuration applied and no handler
            // attached.
            if (_currentInterface == null) return;
            // Receives the protocol's own nested XML. For BF350 this replaces the serial settings
            // and falls back to CRLF line endings.
            _currentInterface.Configure(protocolConfig);
            // StartService removes this handler before adding it again, so each result is
            // forwarded once.
            _currentInterface.ReceiveTanitaResult += ReceiveTanitaResultFromInterface;
        }

        public BodyFatParameterSet ParameterSet(int mode, EvmeVioCustomer.GenderType gender, TanitaBodyType bodytype, double size,
                        int age, double taraValue, int targetPercentage, bool weightOnly)
        {
            // Throws when no interface was created, because there is no null check.
            return _currentInterface.ParameterSetFactory(mode, gender, bodytype, size, age, taraValue, targetPercentage, weightOnly, null);
        }

        /// <summary>
        /// Returns false when there is no interface and does not query any port.
        /// </summary>
        public bool CheckConnectionStatus()
        {
            return (_currentInterface != null) && _currentInterface.CheckConnectionStatus();
        }
        
        public ConnectionStatus Status()
        {
            if(_currentInterface == null)
            {
                return ConnectionStatus.Error;
            }
            if(!_currentInterface.CheckConnectionStatus())
            {
                return ConnectionStatus.Timeout;
            }
            return ConnectionStatus.OK;
        }

        public bool StartMeasurement(BodyFatParameterSet parameters)
        {
            // BC601 results come from a CSV import rather than a serial port. Without any
            // subscriber the invocation throws.
            if(_protocol==ProtocolType.TanitaBC601)
            {
                var result = TanitaBC601CSVFileImport.SelectMeasurementData();
                if (result != null)
                {
                    // This path passes the controller as the sender, while results forwarded from
                    // a protocol carry the protocol object as the sender.
                    ReceiveTanitaResult(this, new TanitaReceiveBodyfatEventArgs(result));
                }
            }

            // For BC601 this returns false because no interface exists, even after a result was
            // delivered.
            return ((_currentInterface != null) && _currentInterface.StartMeasurement(parameters));
        }

        public void StopMeasurement()
        {
            if(_currentInterface != null)
                _currentInterface.StopMeasurement();
        }

        private void ReceiveTanitaResultFromInterface(object sender, TanitaReceiveBodyfatEventArgs args)
        {
            // Drops events from an interface that has since been replaced.
            if (sender == _currentInterface)
            {
                if (ReceiveTanitaResult != null)
                {
                    // The protocol object is passed on as the sender, not the controller.
                    // Subscribers that compare the sender must allow for both objects.
                    ReceiveTanitaResult(sender, args);
                }
            }
        }

        /// <summary>
        /// Only opens the port. The result handler is already attached by CreateInterface, but the
        /// connection-lost handler is not attached here.
        /// </summary>
        internal void OpenConnection()
        {
            if (_currentInterface == null)
            {
                return;
            }
            _currentInterface.InitPort();
        }

        public void CloseConnection()
        {
            if(_currentInterface != null)
            {
                _currentInterface.CloseConnection();
            }
        }

        /// <summary>
        /// Carries no details; subscribers call Status or CheckConnectionStatus to learn the new
        /// state.
        /// </summary>
        private void ReceiveConnectionLost(object sender, EventArgs e)
        {
            if(StatusChanged != null)
            {
                StatusChanged(this, new EventArgs());
            }
        }

        internal void Configure(string userConfig)
        {
            // An empty configuration keeps the current interface. Unreadable XML falls back to a
            // default configuration.
            if (string.IsNullOrEmpty(userConfig)) return;
            TanitaInterfaceUserConfig cfg;
            try
            {
                cfg = TanitaInterfaceUserConfig.FromXml(userConfig);
            }
            catch (Exception )
            {
                cfg = new TanitaInterfaceUserConfig();
            }

            // IsActive is set before the interface is rebuilt, including when the configuration
            // came from the fallback default.
            IsActive = cfg.IsActive;
            CreateInterface(cfg.ProtocolType, cfg.ProtocolConfig);
        }

        internal void StartService()
        {
            if (_currentInterface == null) return;
            // Handlers are only attached when the port opens.
            if (!_currentInterface.InitPort()) return;

            _currentInterface.ReceiveTanitaResult -= ReceiveTanitaResultFromInterface;
            _currentInterface.ReceiveTanitaResult +=ReceiveTanitaResultFromInterface;
            // Unlike the result handler, this one is added without being removed first.
            // StopService and CreateInterface are the places that detach it.
            _currentInterface.ConnectionLostEvent += ReceiveConnectionLost;
        }

        internal void StopService()
        {
            if (_currentInterface == null) return;
            // The handlers are removed before CloseConnection runs. Anything the protocol raises
            // while closing, such as during the BF350 reset in Unload, is therefore not forwarded
            // to the host.
            _currentInterface.ReceiveTanitaResult -= ReceiveTanitaResultFromInterface;
            _currentInterface.ConnectionLostEvent -= ReceiveConnectionLost;
            _currentInterface.CloseConnection();
        }

        /// <summary>
        /// Every serial model lists the same ports; BC601 and Undefined get an empty list.
        /// </summary>
        public static string[] GetPorts(ProtocolType protocol)
        {
            switch(protocol)
            {
            case ProtocolType.TanitaBC418MA:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaSC330S:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaBC420MA:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaBF350:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaMC980MA:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaMC780MA:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaMC580:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaDC360:
                return TanitaSerialCommunication.GetAvailablePorts();
            case ProtocolType.TanitaDC430MA:
                return TanitaSerialCommunication.GetAvailablePorts();
            }
            return new string[] { };
        }

        /// <summary>
        /// Defers to the protocol object. Without an interface it returns Error with an empty
        /// value, and the BF350 protocol returns the same.
        /// </summary>
        public StatusMessageType ParseResultstringForStatusMessage(out string value, string resultstring)
        {
            if (_currentInterface != null)
            {
                return _currentInterface.ParseResultstringForStatusMessage(out value, resultstring);
            }
            value = "";
            return StatusMessageType.Error;
        }

        /// <summary>
        /// Returns null when no protocol has been created.
        /// </summary>
        internal Image MeasurementButtonImage()
        {
            return _currentInterface != null ? _currentInterface.MeasurementButtonImage : null;
        }
    }
}
