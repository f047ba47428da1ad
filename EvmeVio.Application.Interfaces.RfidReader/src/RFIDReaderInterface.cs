/*
 * Connects the application's customer identification to a PC/SC RFID reader. Registration with the
 * CRM follows the user configuration: StartUpService and ProcessUserConfiguration call
 * RegisterDevice, which sets _isStarted only when the configured reader is active and currently
 * listed. StartIdentification then runs a BackgroundWorker that handles one card per pass: it
 * resets the card context, waits for a card, reads its identifier, raises
 * OnCustomerIdTokenReceived and waits for the card to be removed. All instances share one lazily
 * created static PCSCReader, which UnregisterDevice discards so that the next access builds a
 * fresh one.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Extensions;
using GS.Apdu;
using GS.PCSC;
using GS.SCard.Const;

namespace EvmeVio.Application.Interfaces.RfidReader
{
	public class RFIDReaderInterface : BaseEvmeVioInterface, ICustomerIdentificationDevice
	{
	    private bool _shuttingdown = false;
	    private bool _inIdentificationMode = false;
	    private UserConfiguration _configuration;
	    private System.ComponentModel.BackgroundWorker _awaitCardWorker;

		/// <summary>
		/// A logger is looked up on every access rather than cached.
		/// </summary>
		private static log4net.ILog Logger
		{
			get { return log4net.LogManager.GetLogger(typeof(RFIDReaderInterface)); }
		}

		public string DisplayName()
	    {
	        return Info.DisplayName;
	    }

        public event CustomerIdentificationEventHandler OnCustomerIdTokenReceived;

        /// <summary>
        /// The worker is created once and then reused. A second call before StopIdentification
        /// reaches RunWorkerAsync on a busy worker, which BackgroundWorker rejects with
        /// InvalidOperationException. The loop only runs while _isStarted is true, so
        /// RegisterDevice must have succeeded first.
        /// </summary>
        public void StartIdentification()
		{
	        EvmeVioApplication.Instance.SetStatusBarIcon(Info.DisplayName, Info.Id, Image.FromFile(ApplicationHelperTools.ProcessPath(Info.Icons.IconActive)));
		    if (_awaitCardWorker == null)
		    {
		        _awaitCardWorker = new System.ComponentModel.BackgroundWorker();
		        _awaitCardWorker.DoWork += BackGroundCheckForCard;
		        _awaitCardWorker.WorkerSupportsCancellation = true;
                _awaitCardWorker.RunWorkerCompleted += BackgroundCheckForCardStoppedRunning;
                
	        }
		    _awaitCardWorker.RunWorkerAsync();
		    _inIdentificationMode = true;
        }

	    private void BackgroundCheckForCardStoppedRunning(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	    {
	    }

        /// <summary>
        /// Runs on a thread-pool thread, so OnCustomerIdTokenReceived handlers are called off the
        /// UI thread. Each outer pass handles one card.
        /// </summary>
        private void BackGroundCheckForCard(object sender, System.ComponentModel.DoWorkEventArgs e)
	    {
	        // Besides cancellation and shutdown, comparing the field with sender ends this loop
	        // once StopIdentification has cleared the field or a newer worker has replaced it.
	        while (_awaitCardWorker == sender && _awaitCardWorker?.CancellationPending!=true && _isStarted)
	        {
	            // The context is torn down and rebuilt at the start of each pass. Failures here,
	            // such as having nothing to release, are ignored.
	            try
	            {
	                //Cancel old stuff
	                Reader.SCard.ReleaseContext();
	                Reader.Disconnect();
	                //Reset start new
	                Reader.SCard.EstablishContext(SCARD_SCOPE.SCARD_SCOPE_SYSTEM);
	            }
	            catch (Exception)
	            {
	            }
	            //Wait for card
	            bool cardConnected = false;
	            // Connect, wait and activate are retried until all three succeed. Any other
	            // exception is swallowed and the attempt repeats.
	            while (_awaitCardWorker == sender && _awaitCardWorker?.CancellationPending != true && _isStarted && !cardConnected)
	            {
	                try
	                {
	                    Reader.Connect(_configuration.DeviceName, SCARD_SCOPE.SCARD_SCOPE_SYSTEM);
	                    Reader.SCard.WaitForCardPresent();
	                    Reader.ActivateCard(SCARD_SHARE_MODE.SCARD_SHARE_SHARED, SCARD_PROTOCOL.SCARD_PROTOCOL_T0 | SCARD_PROTOCOL.SCARD_PROTOCOL_T1);
	                    cardConnected = true;
	                }
	                catch (GS.SCard.WinSCardException ex)
	                {
	                    if (ex.Status == -2146435061 /*0x8010000B*/)
	                    {
	                        Reader.SCard.Reconnect();
	                    }
	                }
	                catch (Exception)
	                {
	                }
	            }

                bool readerConnectionStarted = false;
                // The command is resent until the reader answers with status 0x9000.
                while (_awaitCardWorker == sender && _awaitCardWorker?.CancellationPending != true && _isStarted && !readerConnectionStarted)
	            {
	                try
	                {
	                    RespApdu answer = Reader.Exchange("FF CA 00 00 00");

	                    if (answer.SW1SW2 == 36864 /*0x9000 = OK*/)
	                    {
	                        ulong uid = ConvertToEvmevioUIDFormat(answer.Data);
	                        CustomerIdentificationEventArgs args = new CustomerIdentificationEventArgs("rfid", uid.ToString());
	                        // The flag is set before the event is raised. An exception from a
	                        // handler is therefore swallowed by the catch below, and the loop
	                        // still ends instead of raising the event again.
	                        readerConnectionStarted = true;
	                        OnCustomerIdTokenReceived?.Invoke(this, args);
	                    }
	                }
	                catch (Exception)
	                {
	                }
	            }
	            // Waiting for removal keeps a card left on the reader from being reported again on
	            // the next pass. A half-second pause follows.
	            try
	            {
	                Reader.SCard.WaitForCardRemoval();
	                Reader.Disconnect();
	                System.Threading.Thread.Sleep(500);
	            }
	            catch (Exception)
	            {
	            }
            }
	    }

        /// <summary>
        /// Reads the bytes as a big-endian number, with the first byte most significant. For
        /// example, {0x04, 0xA1} gives 4, then 4*256+161 = 1185. An empty array yields 0.
        /// </summary>
        private ulong ConvertToEvmevioUIDFormat(byte[] data)
	    {
	        ulong result = 0;
	        for (int i = 0; i < data.Length; i++)
	        {
	            result = result*256 + data[i];
	        }
	        return result;
	    }

        /// <summary>
        /// Clearing the field also ends the running DoWork loop through its sender comparison. The
        /// handlers are detached so the disposed worker no longer calls back into this class.
        /// </summary>
        public void StopIdentification()
		{
		    _inIdentificationMode = false;
	        EvmeVioApplication.Instance.SetStatusBarIcon(Info.DisplayName, Info.Id, Image.FromFile(ApplicationHelperTools.ProcessPath(Info.Icons.IconInactive)));
		    if (_awaitCardWorker == null)
		    {
                return;
            }
            _awaitCardWorker.CancelAsync();
            _awaitCardWorker.Dispose();
            _awaitCardWorker.DoWork -= BackGroundCheckForCard;
            _awaitCardWorker.RunWorkerCompleted -= BackgroundCheckForCardStoppedRunning;
            _awaitCardWorker = null;
		}

        /// <summary>
        /// Uses the shared Reader. Any failure is logged and turned into an empty array, so callers
        /// such as the configuration panel and RegisterDevice never see an exception.
        /// </summary>
        internal static string[] ListReaders()
		{
			try
			{
				Reader.SCard.EstablishContext(SCARD_SCOPE.SCARD_SCOPE_SYSTEM);
				return Reader.SCard.ListReaders();
			}
			catch (Exception e)
			{
				Logger.Error(e.Message, e);
				return new string[0];
			}
		}

		protected override void ProcessInternalConfiguration(XmlNode xmlNode)
		{
            //do nothing
		}

		/// <summary>
		/// Registration happens only for an active configuration. Errors are logged, and the
		/// service start continues.
		/// </summary>
		protected override void StartUpService()
		{
			try
			{
			    if (_configuration?.IsActive ?? false)
			    {
			        RegisterDevice();		        
			    }
			}
			catch (Exception ex)
			{
				log4net.LogManager.GetLogger(GetType()).Error(ex);
                log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}		    
		}

		/// <summary>
		/// _isStarted becomes true only when the configuration is active, names a device, and that
		/// name is among the readers listed right now. Otherwise it stays false and the card loop
		/// will not run.
		/// </summary>
		private void RegisterDevice()
		{
		    if (_configuration?.IsActive != true || string.IsNullOrEmpty(_configuration?.DeviceName))
		    {
		        _isStarted = false;
			    return;
		    }
		    var devices = RFIDReaderInterface.ListReaders();
			if (devices==null || !devices.Any(r => r == _configuration?.DeviceName))
			{
			    _isStarted = false;
				return;
			}
		    _isStarted = true;
            EvmeVioApplication.Instance.CRM.RegisterCustomerIdentificationDevice(this);
            _deviceRegistered = true;
        }

		private bool _isStarted = false;
		private bool _deviceRegistered = false;

		/// <summary>
		/// Before a successful start, the new configuration is only stored, and RegisterDevice
		/// reads it later. Once started, switching IsActive off unregisters the device and
		/// switching it on registers it.
		/// </summary>
		protected override void ProcessUserConfiguration(string userConfig)
		{
		    _configuration = UserConfiguration.FromXml(userConfig);
		    if (_isStarted)
            {
                if(_deviceRegistered && !_configuration.IsActive)
                {
                    UnregisterDevice();
                }
				if(!_deviceRegistered && _configuration.IsActive)
                {
                    RegisterDevice();
                }
            }
		}

		/// <summary>
		/// Disconnecting and dropping the static reader makes the next Reader access create a new
		/// PCSCReader. On failure the error is logged, and the reader and _isStarted are still
		/// reset, which ends the card loop.
		/// </summary>
		private void UnregisterDevice()
		{
			if (!_isStarted)
				return;

			try
			{
				EvmeVioApplication.Instance.CRM.UnregisterCustomerIdentificationDevice(this);
				RFIDReaderInterface.Reader.Disconnect();
				_reader = null;
				_isStarted = false;
				_deviceRegistered = false;
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message, ex);
				_reader = null;
				_isStarted = false;
			}
		}

		private static PCSCReader _reader;

        /// <summary>
        /// Created on first access and shared by every instance and by ListReaders.
        /// </summary>
        public static PCSCReader Reader
		{
			get
			{
				if (_reader == null)
				{
					_reader = new PCSCReader();
				}
				return _reader;
			}
		}

		/// <summary>
		/// Clearing _isStarted, both in UnregisterDevice and here, ends the worker's loops even
		/// though the worker field is kept.
		/// </summary>
		protected override void ShutDownService()
		{
		    _shuttingdown = true;
			if (_awaitCardWorker != null)
			{
				_awaitCardWorker.CancelAsync();
			}
			UnregisterDevice();
			_awaitCardWorker?.Dispose();
		    _isStarted = false;
		}

		/// <summary>
		/// Only a started service is shut down; otherwise nothing is released here.
		/// </summary>
		protected override void CleanUp()
		{
			if (_isStarted)
			{
				ShutDownService();
			}
		}
	}
}
