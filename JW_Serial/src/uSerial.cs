/*
 * Wraps a SerialPort that exchanges STX/ETX framed messages with a measuring machine and publishes
 * each protocol state change through DataReadyEvent and the shared m_COM.gn_SerialStatus. Outgoing
 * frames are built by uData and written by DataSend; incoming bytes are assembled by
 * fuDataReceived, checked against a summed checksum and handed to fuReceive_Data, which lets uData
 * analyse them and reacts to the resulting status. A Windows Forms timer started by Open either
 * counts ticks while a reply is awaited, closing the port after too many, or, once the machine
 * reports a connection, resends the loop status frame on every tick. Open must come before
 * sending, and Close stops the timer before releasing the port.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using JW_Common;
using JW_Language;
using JW_Data;

namespace JW_Serial
{
	public sealed class uSerial
	{
        #region "Serial Delegate"
        /// <summary>
        /// Handlers receive the new status; because received frames are processed on the SerialPort
        /// event thread, handlers can run off the UI thread.
        /// </summary>
        public delegate void SerialEventHandler(enm_Serial_Status ss);
        public event SerialEventHandler DataReadyEvent;
        #endregion "Serial Delegate"

        #region "Member Variables"
        /// <summary>
        /// Mirrors SerialPort.IsOpen after Open and Close; Close does nothing while this is false.
        /// </summary>
        public bool IsSerialConn = false;
        /// <summary>
        /// Set only when an analysed frame moves the status to ePort_MachineConn and cleared by
        /// Close; it switches the timer from timeout counting to status polling and gates sends
        /// that require a connected machine.
        /// </summary>
        public bool IsMachineConn = false;
        private int PortNo = 0;
        private uCOM m_COM;
        private uLANG m_Lang;
        private uData m_Data;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SerialPort m_SerialPort;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int[] byteRxBuf = new int[1500];
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sReceiveData = string.Empty;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bETX = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool bSTX = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bCOMPLATE = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int nAddBcc = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int nlRxLen = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] byteLoopStatus;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_bReceiveTimer = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int nSerialReload = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_bAutoCallData = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private frmPortScan m_PortScan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Timer tmLoop;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enm_Serial_Status enm_PrevStatus;
        #endregion "Member Variables"

        #region "Constructor"
        public uSerial()
        { 
        }

        /// <summary>
        /// Any exception is logged and swallowed, which can leave the object only partly set up;
        /// the port itself is not opened here.
        /// </summary>
        public uSerial(uCOM m_TempCOM, uLANG m_TempLang, uData m_TempData, int PortTempNo, int BaudRate, Parity Parity, int DataBit, StopBits StopBit, int ReadBufferSize, int WriteBufferSize, int ReadTimeOut, int WriteTimeOut)
        {
            this.IsMachineConn = false;
            
            try
            {
                this.m_COM = m_TempCOM;
                this.m_Lang = m_TempLang;
                this.m_Data = m_TempData;
                this.m_SerialPort = new SerialPort();
                this.PortNo = PortTempNo;
                // Called after m_SerialPort is created because SetPortNo writes to its PortName.
                this.SetPortNo(this.PortNo);
                this.m_SerialPort.BaudRate = BaudRate;
                this.m_SerialPort.Parity = Parity;
                this.m_SerialPort.DataBits = DataBit;
                this.m_SerialPort.StopBits = StopBit;
                this.m_SerialPort.ReadBufferSize = ReadBufferSize;
                this.m_SerialPort.WriteBufferSize = WriteBufferSize;
                this.m_SerialPort.ReadTimeout = ReadTimeOut;
                this.m_SerialPort.WriteTimeout = WriteTimeOut;
                this.m_SerialPort.Handshake = Handshake.None;
                this.m_SerialPort.RtsEnable = true;
                this.m_SerialPort.DtrEnable = true;
                // Every byte that arrives is processed by fuDataReceived on the SerialPort event
                // thread.
                this.m_SerialPort.DataReceived += new SerialDataReceivedEventHandler(this.fuDataReceived);

                this.tmLoop = new Timer();
                this.tmLoop.Tick += new EventHandler(this.tmLoop_Tick);
                // The timer is created disabled; Open enables it.
                this.tmLoop.Interval = this.m_Data.GetTimerInterval();

            }
            catch(Exception eX)
            {
                this.m_COM.fuSaveLog(this.GetType().Name, eX);
            }
        }

        /// <summary>
        /// Same setup as the full constructor but with fixed settings: 38400 baud, 8 data bits, no
        /// parity, one stop bit, 2048-byte buffers and 500 ms timeouts.
        /// </summary>
        private void Init(uCOM m_TempCOM, uLANG m_TempLang, uData m_TempData, int PortTempNo)
        {
            this.IsMachineConn = false;

            try
            {
                this.m_COM = m_TempCOM;
                this.m_Lang = m_TempLang;
                this.m_Data = m_TempData;
                this.m_SerialPort = new SerialPort();
                this.PortNo = PortTempNo;
                this.SetPortNo(this.PortNo);
                this.m_SerialPort.BaudRate = 38400;
                this.m_SerialPort.Parity = Parity.None;
                this.m_SerialPort.DataBits = 8;
                this.m_SerialPort.StopBits = StopBits.One;
                this.m_SerialPort.ReadBufferSize = 2048;
                this.m_SerialPort.WriteBufferSize = 2048;
                this.m_SerialPort.ReadTimeout = 500;
                this.m_SerialPort.WriteTimeout = 500;
                this.m_SerialPort.Handshake = Handshake.None;
                this.m_SerialPort.RtsEnable = true;
                this.m_SerialPort.DtrEnable = true;
                this.m_SerialPort.DataReceived += new SerialDataReceivedEventHandler(this.fuDataReceived);

                this.tmLoop = new Timer();
                this.tmLoop.Tick += new EventHandler(this.tmLoop_Tick);
                this.tmLoop.Interval = this.m_Data.GetTimerInterval();

            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog(this.GetType().Name, eX);
            }
        }
        #endregion "Constructor"

        #region "Destruction"
        /// <summary>
        /// Closes the link if it is still open when the object is finalized.
        /// </summary>
        ~uSerial()
        {
            this.Close();
            m_SerialPort = null;
        }
        #endregion "Destruction"

        #region "Get Functions"
        /// <summary>
        /// Read-once: the stored text is returned and cleared, so a second call without a new long
        /// frame returns an empty string.
        /// </summary>
        public string GetMeasureData()
        {
            string sTemp = string.Empty;
            sTemp = this.sReceiveData;
            sReceiveData = string.Empty;
            return sTemp;
        }

        /// <summary>
        /// Maps a status to a fixed English description; a status with no case leaves the text
        /// empty. Returns false only when an exception is caught.
        /// </summary>
        public bool GetMachineState(enm_Serial_Status nSerialState, ref string sSerialState)
        {
            bool bResult = true;
            string sTemp = string.Empty;
            try
            {
                enm_Serial_Status io = nSerialState;
                switch (io)
                {
                    case enm_Serial_Status.eData_Stay:
                        {
                            sTemp = "Machine Stay";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Stay:
                        {
                            sTemp = "Machine Stay";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Weight_Ready:
                        {
                            sTemp = "Measure Weight";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Gender_Wait:
                        {
                            sTemp = "Input Gender";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Age_Wait:
                        {
                            sTemp = "Input Age";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Height_Wait:
                        {
                            sTemp = "Input Height";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Measure_RUN:
                        {
                            sTemp = "Measuring";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_Result:
                        {
                            sTemp = "Measure Complete Display Result";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_SetUP:
                        {
                            sTemp = "Machine Setting State";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_NumberCall_Wait:
                        {
                            sTemp = "Member transmission is possible at initial screen";
                            break;
                        }
                    case enm_Serial_Status.eRevDate_NumberInput_Wait:
                        {
                            sTemp = "Input Member Information";
                            break;
                        }

                    case enm_Serial_Status.eSend_Logo:
                        {
                            sTemp = "Logo Send";
                            break;
                        }
                    case enm_Serial_Status.eSend_LogoImg:
                        {
                            sTemp = "Logo Image Send";
                            break;
                        }
                    case enm_Serial_Status.eSend_LogoEnd:
                        {
                            sTemp = "Logo Send Complete";
                            break;
                        }

                    case enm_Serial_Status.eSend_Number:
                        {
                            sTemp = "Member Send";
                            break;
                        }
                    case enm_Serial_Status.eSend_NumberImg:
                        {
                            sTemp = "Member Image Send";
                            break;
                        }
                    case enm_Serial_Status.eSend_NumberOld:
                        {
                            sTemp = "Member Previous Data Send";
                            break;
                        }
                    case enm_Serial_Status.eSend_NumberEnd:
                        {
                            sTemp = "Member Send Complete";
                            break;
                        }
                    case enm_Serial_Status.eSend_Data:
                        {
                            sTemp = "Data Send";
                            break;
                        }
                    case enm_Serial_Status.eSend_DataRECV:
                        {
                            sTemp = "Data Receive Complete";
                            break;
                        }

                    case enm_Serial_Status.ePort_MachineConn:
                        {
                            sTemp = "Port Machine Connect";
                            break;
                        }
                    case enm_Serial_Status.ePort_MachineDisConn:
                        {
                            sTemp = "Port Machine Disconnect";
                            break;
                        }
                    case enm_Serial_Status.ePort_Conn:
                        {
                            sTemp = "Port Serial Connect";
                            break;
                        }
                    case enm_Serial_Status.ePort_DisConn:
                        {
                            sTemp = "Port Serial Disconnect";
                            break;
                        }
                    case enm_Serial_Status.eCom_Err_CheckBCC:
                        {
                            sTemp = "Data Checksum Error";
                            break;
                        }
                    case enm_Serial_Status.eCom_Err_OpenCOM:
                        {
                            sTemp = "Serial Open Error";
                            break;
                        }
                    case enm_Serial_Status.eCom_Err_RecevieTimout:
                        {
                            sTemp = "Receive Timeout Error";
                            break;
                        }
                    case enm_Serial_Status.eCom_Err_Normal:
                        {
                            sTemp = "Error";
                            break;
                        }
                    case enm_Serial_Status.eCom_Unknow:
                        {
                            sTemp = "Unknow";
                            break;
                        }
                }
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("GetMachineState", eX);
                bResult = false;
            }
            sSerialState = sTemp;
            return bResult;
        }
        #endregion "Get Functions"

        #region "Close, Open Functions"
        /// <summary>
        /// When the machine is already marked connected, the port is left as it is and the call
        /// still reports success.
        /// </summary>
        public bool Open()
        {
            bool bResult = false;
            try
            {
                if (!IsMachineConn)
                {
                    this.m_SerialPort.Open();
                    // The loop status frame is fetched at every open, so tmLoop_Tick has a frame
                    // to send once the machine connects.
                    byteLoopStatus = this.m_Data.GetSCMD_Loop();
                    EnableTimer(true);
                    // No reply is awaited yet, so the timer does not count toward a timeout until
                    // a send arms it.
                    this.m_bReceiveTimer = false;
                }
                bResult = true;
            }
            catch (Exception eX)
            {
                this.SetSerialState(enm_Serial_Status.eCom_Err_OpenCOM);
                this.m_COM.fuSaveLog("Open", eX);
                bResult = false;
            }
            // IsSerialConn comes from the port's real state rather than from bResult, and
            // ePort_Conn is published whether or not the open succeeded.
            IsSerialConn = this.m_SerialPort.IsOpen;
            this.SetSerialState(enm_Serial_Status.ePort_Conn);

            return bResult;
        }

        /// <summary>
        /// Returns true when the link was already closed, so callers such as the port scan dialog
        /// can call it without checking state first.
        /// </summary>
        public bool Close()
        {
            bool bResult = false;
            try
            {
                if (this.IsSerialConn)
                {
                    // Both flags are cleared before the timer stops and the port closes, so a tick
                    // arriving meanwhile neither polls nor counts toward a timeout.
                    this.IsSerialConn = false;
                    this.IsMachineConn = false;

                    this.EnableTimer(false);
                    this.m_bReceiveTimer = false;

                    this.m_SerialPort.Close();
                    this.IsSerialConn = this.m_SerialPort.IsOpen;
                    this.SetSerialState(enm_Serial_Status.ePort_DisConn);
                }
                bResult = true;
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("Close", eX);
                bResult = false;
            }

            return bResult;
        }
        #endregion "Close, Open Functions"

        #region "SerialPort"
        /// <summary>
        /// Zero or negative numbers are ignored and the current port name stays in place.
        /// </summary>
        public void SetPortNo(int nPortNo)
        {
            string sTemp = "";
            try
            {
                if (nPortNo > 0)
                {
                    sTemp = "COM" + nPortNo.ToString();
                    m_SerialPort.PortName = sTemp;
                }
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("SetPortNo", eX);
            }
        }
        #endregion "SerialPort"

        #region "Public Functions"
        public void SetData(uData m_TempData)
        { 
            try
            {
                this.m_Data = m_TempData;
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("SetData", eX);
            }
        }

        /// <summary>
        /// Opens the scan dialog modally; the dialog changes the port on this instance directly and
        /// the method returns 1 unless an exception is caught.
        /// </summary>
        public int PortScan()
        {
            System.Drawing.Size sizeScreen = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
            int width = sizeScreen.Width;
            int height = SystemInformation.PrimaryMonitorSize.Height;

            try
            {
                this.m_PortScan = new frmPortScan(this.m_COM, this.m_Lang, this);
                this.m_PortScan.ShowDialog();

                m_PortScan.Left = width/2 - m_PortScan.Width / 2;
                m_PortScan.Top = height/2 - m_PortScan.Height / 2;
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("PortScan", eX);
                return 0;
            }
            return 1;

        }

        /// <summary>
        /// The timer is paused while the member frame is built and sent so a status poll cannot
        /// interleave with it, and it is restarted even when sending fails.
        /// </summary>
        public bool SendMember(Member_Info typeSendMemberInfo)
        {
            bool bResult = false;
            try
            {
                EnableTimer(false);
                this.SetSerialState(enm_Serial_Status.eSend_Number);
                string sNumber = typeSendMemberInfo.strMemberID;
                string sName = typeSendMemberInfo.strMemberName;
                int nGender = this.m_COM.CInt(typeSendMemberInfo.strGender);
                int nAge = this.m_COM.CInt(typeSendMemberInfo.strAge);
                float fHeight = this.m_COM.CSng(typeSendMemberInfo.strHeight);
                float fWeight = this.m_COM.CSng(typeSendMemberInfo.strWeight);

                // Gender and age are converted to integers and height and weight to floats by
                // m_COM before uData builds the frame.
                byte[] arrByteData = m_Data.GetSCMD_SendMember(sNumber, sName, nGender, nAge, fHeight, fWeight);
                DataSend(arrByteData, true, true);

                // Clearing this lets the next result state request the measurement data
                // automatically again.
                this.m_bAutoCallData = false;
                bResult = true;
            }
            catch (Exception eX)
            {
                bResult = false;
                this.m_COM.fuSaveLog("SendMember", eX);
            }
            EnableTimer(true);
            return bResult;
        }

        private bool SendLogo()
        {
            EnableTimer(false);
            bool bResult = false;
            try
            {
                this.SetSerialState(enm_Serial_Status.eSend_Logo);
                byte[] arrByteData = m_Data.GetSCMD_SendLogo();
                DataSend(arrByteData, true, true);
                bResult = true;
            }
            catch (Exception eX)
            {
                bResult = false;
                this.m_COM.fuSaveLog("SendMember", eX);
            }
            EnableTimer(true);
            return bResult;
        }

        private bool SendLogoImg()
        {
            EnableTimer(false);
            bool bResult = false;
            try
            {
                byte[] arrByteData = m_Data.GetSCMD_SendLogoImg();
                DataSend(arrByteData, true, true);
                bResult = true;
            }
            catch (Exception eX)
            {
                bResult = false;
                this.m_COM.fuSaveLog("SendMember", eX);
            }
            EnableTimer(true);
            return bResult;
        }

        /// <summary>
        /// Sent without requiring a connected machine and with the reply timeout armed, so if no
        /// frame answers, tmLoop_Tick eventually closes the port.
        /// </summary>
        public bool SendCheck()
        {
            bool bResult = false;
            try
            {
                byte[] arrByteData = m_Data.GetSCMD_Check();
                DataSend(arrByteData, false, true);
                bResult = true;
            }
            catch (Exception eX)
            {
                bResult = false;
                this.m_COM.fuSaveLog("SendCheck", eX);
            }
            return bResult;
        }

        /// <summary>
        /// Requires a connected machine and does not arm the reply timeout.
        /// </summary>
        public bool SendReceiveOk()
        {
            bool bResult = false;
            try
            {
                byte[] arrByteData = m_Data.GetSCMD_ReceiveOK();
                DataSend(arrByteData, true, false);
                bResult = true;
            }
            catch (Exception eX)
            {
                bResult = false;
                this.m_COM.fuSaveLog("SendMember", eX);
            }
            return bResult;
        }

        /// <summary>
        /// Requires a connected machine and does not arm the reply timeout; fuReceive_Data calls it
        /// when a result state is reached.
        /// </summary>
        public bool SendCallData()
        {
            bool bResult = false;
            try
            {
                byte[] arrByteData = m_Data.GetSCMD_CallData();
                DataSend(arrByteData, true, false);
                bResult = true;
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("SendCallData", eX);
                bResult = false;
            }
            return bResult;
        }

        public void EnableTimer(bool bType)
        {
            try
            {
                this.tmLoop.Enabled = bType;
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("EnableTimer", eX);
            }
        }
        #endregion "Public Functions"

        #region "Private Functions"
        /// <summary>
        /// Returns true only when the port is open and the machine condition holds: with
        /// bMachineConnCheck the machine must be connected, without it the frame is always allowed.
        /// The timeout flag is set and the tick counter reset before these checks, so even a
        /// refused send arms the timeout.
        /// </summary>
        private bool DataSend(byte[] Data, bool bMachineConnCheck, bool bReceiveLimitTimer)
		{
            int nLoopIndex;
            byte[] bOne = new byte[1];
			bool bResult = false;
            try
            {
                nLoopIndex = Data.Length;
                this.m_bReceiveTimer = bReceiveLimitTimer;
                this.nSerialReload = 0;
                if (bMachineConnCheck && this.IsMachineConn)
                {
                    bResult = true;
                }
                else if (!bMachineConnCheck)
                {
                    bResult = true;
                }

                if (this.IsSerialConn)
                {
                    if (bResult)
                    {
                        // Frames longer than 1500 bytes are written one byte per Write call;
                        // shorter ones go out in a single call.
                        if (nLoopIndex > 1500)
                        {
                            for (int nTemp = 0; nTemp < nLoopIndex; nTemp++)
                            {
                                bOne[0] = Data[nTemp];
                                m_SerialPort.Write(bOne, 0, 1);
                            }
                        }
                        else
                        {
                            m_SerialPort.Write(Data, 0, Data.Length);
                        }
                        // The frame is written to the log only when m_COM's debug mode flag is
                        // set.
                        this.m_COM.fuSaveLog("SERIAL SEND", fuHexToHexString(Data), this.m_COM.gb_SYS_Debug_Mode);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("DataSend", eX);
                this.m_COM.fuSaveLog("SERIAL SEND", fuHexToHexString(Data));
                return false;
            }
		}

        private void fuDataReceived(object sender,SerialDataReceivedEventArgs e)
		{
            byte[] bByteData = new byte[0];
			try
			{
				SerialPort sp = (SerialPort)sender;
                // A single event can deliver several frames or part of one, so the parser state
                // lives in fields and carries over between events.
                while (sp.BytesToRead > 0)
                {
                    int IntData = sp.ReadByte();
                    // The byte after ETX is the checksum: it is stored at the end of the frame,
                    // the frame is copied out and the STX and ETX flags reset for the next frame.
                    if (this.bETX)
                    {
                        this.bSTX = false;
                        this.bETX = false;

                        byteRxBuf[nlRxLen] = IntData;


                        int iLoopIndex;
                        #region "Data Merge"
                        bByteData = new byte[nlRxLen + 1];
                        for (iLoopIndex = 0; iLoopIndex <= nlRxLen; iLoopIndex++)
                        {
                            bByteData[iLoopIndex] = (byte)byteRxBuf[iLoopIndex];
                        }
                        #endregion "Data Merge"

                        // Example: for the frame 02 41 03 the sum is 0x46, so the frame is
                        // accepted only if the next byte is 0x46.
                        if (byteRxBuf[nlRxLen] == (nAddBcc & 0xff))
                        {
                            this.m_COM.fuSaveLog("SERIAL RECV", fuHexToHexString(bByteData), this.m_COM.gb_SYS_Debug_Mode);
                            fuReceive_Data(bByteData);
                        }
                        else
                        {
                            // A frame that fails the check is dropped after publishing the
                            // checksum error; no reply is sent.
                            this.SetSerialState(enm_Serial_Status.eCom_Err_CheckBCC);
                            this.m_COM.fuSaveLog("DataReceived", "Received Check Sum Error!!");
                        }
                        this.bCOMPLATE = true;
                    }
                    else
                    {
                        this.bCOMPLATE = false;

                        switch (IntData)
                        {
                            // STX restarts the frame, so any bytes gathered before it are
                            // discarded; the STX byte itself is then stored and summed below.
                            case 0x02:
                                {
                                    this.nAddBcc = 0;
                                    this.nlRxLen = 0;
                                    this.bSTX = true;
                                    break;
                                }
                            // ETX counts only after an STX, and the first 0x03 after an STX ends
                            // the frame.
                            case 0x03:
                                {
                                    if (bSTX) this.bETX = true;
                                    break;
                                }
                        }

                        // Frame does not fit the receive buffer: drop it and wait for the next
                        // STX. With 1500 slots, the frame is dropped once 1499 bytes have been
                        // gathered, leaving room for the checksum byte.
                        if (nlRxLen >= byteRxBuf.Length - 1)
                        {
                            // Frame does not fit the receive buffer: drop it and wait for the next STX
                            this.bSTX = false;
                            this.bETX = false;
                            this.nAddBcc = 0;
                            this.nlRxLen = 0;
                            continue;
                        }

                        // Stored bytes outside a frame are also summed, but the next STX resets
                        // both the sum and the length.
                        this.nAddBcc += IntData;
                        byteRxBuf[nlRxLen] = IntData;
                        nlRxLen++;
                    }
                }
            }
            catch (Exception eX)
            {
                this.m_COM.fuSaveLog("DataReceived", eX);
                this.m_COM.fuSaveLog("SERIAL RECV", fuHexToHexString(bByteData));
            }
		}

        private void fuReceive_Data(byte[] byteData)
		{
			string sReceive = string.Empty;			
			try
			{
                // Only frames longer than 80 bytes are kept as text for GetMeasureData; shorter
                // frames leave the stored text unchanged.
                if (byteData.Length > 80)
                {
                    for (int nTemp = 0; nTemp < byteData.Length; nTemp++)
                    {
                        sReceive = sReceive + (char)byteData[nTemp];
                    }
                    this.sReceiveData = sReceive;
                }

                // The shared status is captured before analysis so that only a change made by the
                // analysis triggers the reactions below.
                this.enm_PrevStatus = this.m_COM.gn_SerialStatus;
                m_Data.Receive_Data_Analyze(byteData);

                if (enm_PrevStatus != this.m_COM.gn_SerialStatus)
                {
                    if (this.m_COM.gn_SerialStatus == enm_Serial_Status.ePort_MachineConn)
                    {
                        IsMachineConn = true;
                    }
                    else if (this.m_COM.gn_SerialStatus == enm_Serial_Status.eRevDate_Result)
                    {
                        // Requests the data once per result; repeated result frames do not send
                        // again until SendMember clears the flag.
                        if (!this.m_bAutoCallData)
                        {
                            this.m_bAutoCallData = true;
                            this.SendCallData();
                        }
                    }
                    this.SetSerialState(this.m_COM.gn_SerialStatus);
                }
            }
            catch (Exception eX)
            {	
                this.m_COM.fuSaveLog("fuReceive_Data", eX);
			}
            // Any handled frame, even one whose analysis threw, counts as a reply and stops the
            // timeout count.
            this.m_bReceiveTimer = false;
        }

        /// <summary>
        /// Example of the timeout: the counter starts at 0 after a send, and each waiting tick logs
        /// and increments it; the seventh tick sees 2000 × 6 = 12000 &gt; 10000 and closes the
        /// port.
        /// </summary>
        private void tmLoop_Tick(object sender, EventArgs e)
        {
            if (!IsMachineConn)
            {
                if (this.m_bReceiveTimer)
                {
                    if ((2000 * nSerialReload) > 10000)
                    {
                        this.SetSerialState(enm_Serial_Status.eCom_Err_RecevieTimout);
                        this.m_COM.fuSaveLog("tmLoop_Tick", "Port Connect TimeOut");
                        this.Close();
                        this.EnableTimer(false);
                        this.m_bReceiveTimer = false;
                        return;
                    }
                    else
                    {
                        this.m_COM.fuSaveLog("tmLoop_Tick", "Timer TimeOut : " + nSerialReload.ToString());
                        nSerialReload++;
                    }
                }
            }
            else
            {
                // Once the machine is connected, the timeout counter stays at 0 and each tick
                // polls with the loop status frame, which is sent only while the machine remains
                // connected.
                nSerialReload = 0;
                try
                {
                    if (byteLoopStatus.Length > 0)
                    {
                        this.DataSend(byteLoopStatus, true, false);
                    }
                }
                catch (Exception eX)
                {
                    this.m_COM.fuSaveLog("tmLoop_Tick", eX);
                }
            }
        }

        /// <summary>
        /// Builds a log line with the bytes as characters, then on a second, indented line the same
        /// bytes in hex, for example 0x02 0x41 gives the raw text followed by "(02 41)". An empty
        /// array gives an empty string.
        /// </summary>
        private string fuHexToHexString(byte[] sHexData)
        {
            string sResult = string.Empty;
            string sReceive = string.Empty;
            string sResultTemp = string.Empty;
            if (sHexData.Length > 0)
            {
                for (int nTemp = 0; nTemp < sHexData.Length; nTemp++)
                {
                    sResult = sResult + " " + fuByteToHexStr(sHexData[nTemp]);
                    sReceive = sReceive + (char)sHexData[nTemp];
                }
                // Removes the leading space added before the first hex pair.
                sResult = sResult.Substring(1, sResult.Length - 1);
                sResultTemp = sReceive + "\r\n                                           (" + sResult + ")";
            }
            return sResultTemp;
        }

        private string fuByteToHexStr(byte byteValue)
        {
            string sResult = string.Empty;
            try
            {
                // {0:X} gives one digit for values below 16, for example 10 gives "A", so the
                // result is passed to m_COM with a target length of 2 and the fill character '0'.
                sResult = string.Format("{0:X}", byteValue);
                sResult = this.m_COM.fuFormatSetLengthChar(sResult, 2, '0', 0);
            }
            catch
            {
                sResult = "00";
            }

            return sResult;
        }

		/// <summary>
		/// Logs the status when debug mode is on, stores it in the shared m_COM.gn_SerialStatus
		/// read by fuReceive_Data and raises DataReadyEvent when a handler is attached.
		/// </summary>
		private void SetSerialState(enm_Serial_Status eSerialState)
		{
            this.m_COM.fuSaveLog("SetSerialState", eSerialState.ToString(), this.m_COM.gb_SYS_Debug_Mode);
            this.m_COM.gn_SerialStatus = eSerialState;
            if (DataReadyEvent != null) DataReadyEvent(eSerialState);
		}

        #endregion "Private Functions"
    }
}
