/*
 * Wraps a native smart card driver that takes text commands, such as "Card,Info,Status", and fills
 * a byte output buffer. SCardCommand holds a command string, its input bytes, a 1024-byte output
 * buffer and a handle, and passes all of them by reference to SCardConnection.ExecuteComand, which
 * calls the driver. A nonzero driver result becomes an SCardCommandExecutionException, whose text
 * is fetched from the driver through a second command. SCardConnection builds its status query and
 * its window-message registration on top of SCardCommand. The two enums name the card states and
 * the message IDs that GetMessage casts raw integers to.
 */
namespace BravoMex.SCard
{
	using System;
	using System.IO;
	using System.Text;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Status of a SmartCard.
	/// </summary>
	[Serializable()]
	public enum SCardStatus 
	{
		// BravoMex.SCard status constants
		ERROR = 0,
		WAIT = 1,
		DETECT = 2,
		INVALID = 3,
		VALID = 4,
		ACTIVE = 5,
		LOCKED = 6,
		UNKNOWN = 7,

	}

	/// <summary>
	/// Message flags of window messages sent by the card interface.
	/// </summary>
	[Serializable()]
	public enum SCardMessages 
	{
		// BravoMex.SCard Message constants

		// LED symbols
		MSG_ERROR = 0x00000064,
		MSG_WAIT = 0x0000006E,
		MSG_DETECT = 0x00000078,
		MSG_INVALID = 0x00000082,
		MSG_VALID = 0x0000008C,
		MSG_ACTIVE = 0x00000096,
		MSG_LOCKED = 0x000000A0,
		
		// Progress Status
		MSG_PROGRESS = 0x000000C8,

		// Device symbols
		MSG_DEVICE_LIST = 0x0000012C,
		MSG_DEVICE_SEARCH = 0x0000012D,

		// Task symbols
		MSG_TASKLIST = 0x00000136,
		
		// Card symbols
		MSG_CARDINFO = 0x00000140,
	}


	/// <summary>
	/// Exception for handling SCard errors.
	/// </summary>
	public class SCardCommandExecutionException : Exception
	{
		public SCardCommandExecutionException()
		{

		}
		/// <summary>
		/// Execute passes either the driver's own error text or the hex error code as the message.
		/// </summary>
		public SCardCommandExecutionException(string errortext) : base(errortext)
		{
		}
	}


	/// <summary>
	/// Creates the command to be executed via a SCardConnection.
	/// </summary>
	public class SCardCommand
	{
		/// <summary>
		/// Contains the parameters for the command call.
		/// </summary>
		private SCardConnection m_SCardConnection;
		/// <summary>
		/// The driver receives this handle by reference on every call, so any value it writes back
		/// is kept for later calls on this command; it starts as zero.
		/// </summary>
		private IntPtr m_pHandle;
		private string m_sCmd;
		private byte[] m_byteDataIn;
		private byte[] m_byteDataOut;
		private int m_nDataInLen;
		private int m_nDataOutLen;
		private int m_nCmdLen;

		/// <summary>
		/// Initializes a new instance of the SCardCommand.
		/// </summary>
		public SCardCommand(SCardConnection connection)
		{
			if (null == connection)
			{
				throw (new ArgumentNullException("connection", "connection must not be null"));				
			}
			
			this.m_SCardConnection = connection;
			this.m_sCmd = "";
			this.m_nCmdLen = 0;
			this.m_pHandle = System.IntPtr.Zero;
			this.m_byteDataIn = new Byte[0];
			this.m_nDataInLen = 0;
			// Every constructor gives the command a fresh 1024-byte output buffer, and the length
			// field tells the driver that size.
			this.m_byteDataOut = new Byte[1024];
			this.m_nDataOutLen = 1024;
		}
		
		public SCardCommand(SCardConnection connection, string sCommand)
		{
			if (null == connection)
			{
				throw (new ArgumentNullException("connection", "connection must not be null"));
			}
			if (null == sCommand)
			{
				throw (new ArgumentException("sCommand", "sCommand must not be null"));
			}

			// Init members
			this.m_SCardConnection = connection;
			this.m_sCmd = sCommand;
			this.m_nCmdLen = this.m_sCmd.Length;
			this.m_pHandle = System.IntPtr.Zero;
			this.m_byteDataIn = new Byte[0];
			this.m_nDataInLen = 0;
			this.m_byteDataOut = new Byte[1024];
			this.m_nDataOutLen = 1024;
		}

		public SCardCommand(SCardConnection connection, string sCommand, string sParameter)
		{
			if (null == connection)
			{
				throw (new ArgumentNullException("connection", "connection must not be null"));
			}
			if (null == sCommand)
			{
				throw (new ArgumentException("sCommand", "sCommand must not be null"));				
			}

			// Init members
			this.m_SCardConnection = connection;
			this.m_sCmd = sCommand;
			this.m_nCmdLen = this.m_sCmd.Length;
			this.m_pHandle = System.IntPtr.Zero;
			// A null parameter is accepted and sent as zero input bytes.
			if (null != sParameter)
			{
				this.m_byteDataIn = GetBytesFromString(sParameter);
				this.m_nDataInLen = this.m_byteDataIn.Length;
			}
			else
			{
				this.m_byteDataIn = new Byte[0];
				this.m_nDataInLen = 0;
			}
			
			this.m_byteDataOut = new Byte[1024];
			this.m_nDataOutLen = 1024;
		}

		public SCardCommand(SCardConnection connection, string sCommand, byte[] barParameter)
		{
			if (null == connection)
			{
				throw (new ArgumentNullException("connection", "connection must not be null"));
			}
			if (null == sCommand)
			{
				throw (new ArgumentException("sCommand", "sCommand must not be null"));				
			}


			// Init members
			this.m_SCardConnection = connection;
			this.m_sCmd = sCommand;
			this.m_nCmdLen = this.m_sCmd.Length;
			this.m_pHandle = System.IntPtr.Zero;
			if (null == barParameter)
			{
				this.m_byteDataIn = new Byte[0];
				this.m_nDataInLen = 0;
			}
			else
			{
				// The caller's array is stored, not copied, so changing it before Execute changes
				// what is sent.
				this.m_byteDataIn = barParameter;
				this.m_nDataInLen = barParameter.Length;
			}
			
			this.m_byteDataOut = new Byte[1024];
			this.m_nDataOutLen = 1024;
		}

		public IntPtr ApplicationHandle
		{
			get
			{
				return this.m_pHandle;
			}
			set
			{
				this.m_pHandle = value;
			}
		}

		public string CommandParameter
		{
			get
			{
				// Decodes the stored input bytes with the system default encoding.
				return Encoding.Default.GetString(this.m_byteDataIn);
			}
			set
			{
				this.m_byteDataIn = GetBytesFromString(value);
				this.m_nDataInLen = this.m_byteDataIn.Length;
			}
		}

		public string OutputData
		{
			get
			{
				// Reads only the first m_nDataOutLen bytes, so the length left by the last driver
				// call decides how much is read; Trim then drops surrounding whitespace.
				Byte[] by = new Byte[this.m_nDataOutLen];

				for (int i = 0; i < this.m_nDataOutLen; i++)
				{
					by[i] = this.m_byteDataOut[i];
				}

				return Encoding.Default.GetString(by).Trim();
			}
		}

		/// <summary>
		/// Copies the UTF-8 bytes that BinaryWriter wrote after its length prefix, whatever the
		/// size of that prefix; e.g. "Card" gives prefix 4, then the four letter bytes.
		/// </summary>
		private byte[] GetBytesFromString(string input) 
		{
			byte[] buffer;
			int nLen = Encoding.UTF8.GetByteCount(input);

			// write the string, skip the length prefix and copy the characters
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(input);
			writer.Close();
			buffer = stream.ToArray();

			byte[] result = new byte[nLen];
			// Skips the length prefix, which takes the bytes before the last nLen.
			int nPrefix = buffer.Length - nLen;
			for (int i = 1; i <= nLen; i++)
			{
				result[i - 1] = buffer[nPrefix + i - 1];
			}

			return result;
		}

		public string Execute()
		{
			// The handle and all three lengths go by reference, so the driver can change them, and
			// a second Execute on the same object starts from those changed values.
			int nError = this.m_SCardConnection.ExecuteComand(ref this.m_pHandle, this.m_sCmd, ref this.m_nCmdLen, this.m_byteDataIn, ref this.m_nDataInLen, this.m_byteDataOut, ref this.m_nDataOutLen);

			if (0 != nError)
			{
				System.Text.StringBuilder s = new StringBuilder();
				TextWriter t = new StringWriter(s);
				// Formats the code as uppercase hex, e.g. 255 gives "FF", which becomes the
				// command "System,ConvertErrCode,FF".
				t.Write("{0:X}", nError);
				t.Close();
				string sError = s.ToString();
				// The error text comes from the driver itself. If this conversion fails too, the
				// hex code itself becomes the error text.
				if (this.m_sCmd.StartsWith("System,ConvertErrCode,"))
				{
					throw new SCardCommandExecutionException(sError);
				}
				// The cast to string selects the string-parameter constructor, so the conversion
				// command is sent with no input bytes.
				SCardCommand c = new SCardCommand(this.m_SCardConnection, "System,ConvertErrCode,"+sError, (string)null);
				string sErrText = c.Execute();
				
				throw new SCardCommandExecutionException(sErrText);
			}
			
			return this.OutputData;
		}

		public Byte[] ExecuteReturnByteArray()
		{
			int nError = this.m_SCardConnection.ExecuteComand(ref this.m_pHandle, this.m_sCmd, ref this.m_nCmdLen, this.m_byteDataIn, ref this.m_nDataInLen, this.m_byteDataOut, ref this.m_nDataOutLen);
			
			if (0 != nError)
			{
				System.Text.StringBuilder s = new StringBuilder();
				TextWriter t = new StringWriter(s);
				t.Write("{0:X}", nError);
				t.Close();
				string sError = s.ToString();
				// The conversion goes through Execute, so if it fails as well, Execute's own check
				// throws with the hex code as the text.
				SCardCommand c = new SCardCommand(this.m_SCardConnection, "System,ConvertErrCode,"+sError, (string)null);
				string sErrText = c.Execute();
				
				throw new SCardCommandExecutionException(sErrText);
			}
			
			// Returns the whole 1024-byte buffer field itself, not a copy and not cut to the
			// output length, so a later call on this command overwrites the array the caller
			// holds.
			return this.m_byteDataOut;
		}

	}


	/// <summary>
	/// Handles a connection to a SCard Interface.
	/// </summary>
	public class SCardConnection
	{
		private string m_sCurrentErrorString = "";


		public SCardConnection()
		{

		}

		public SCardStatus CurrentCardStatus
		{
			get
			{
				// A failed driver call throws SCardCommandExecutionException here instead of
				// yielding ERROR.
				SCardCommand c = new SCardCommand(this, "Card,Info,Status", (string)null);
				string sStatus = c.Execute();
				
				// Only "error" needs an exact match; the other words match anywhere in the text.
				// "invalid" is tested before "valid" because it contains "valid", so "card
				// invalid" would otherwise map to VALID.
				if (sStatus.Equals("error"))
					return SCardStatus.ERROR;
				if (sStatus.IndexOf("wait")>=0)
					return SCardStatus.WAIT;
				if (sStatus.IndexOf("detect")>=0)
					return SCardStatus.DETECT;
				if (sStatus.IndexOf("invalid")>=0)
					return SCardStatus.INVALID;
				if (sStatus.IndexOf("valid")>=0)
					return SCardStatus.VALID;
				if (sStatus.IndexOf("active")>=0)
					return SCardStatus.ACTIVE;
				if (sStatus.IndexOf("locked")>=0)
					return SCardStatus.LOCKED;

				return SCardStatus.UNKNOWN;
			}
		}
		

		[DllImport("scard32.dll")]
		private static extern int SCardComand(ref IntPtr Handle, string Cmd, ref int CmdLen, byte[] DataIn, ref int DataInLen, byte[] DataOut, ref int DataOutLen);
        [DllImport("msvcr70.dll", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _controlfp(int n, int mask);

		public int ExecuteComand(ref IntPtr Handle, string Cmd, ref int CmdLen, byte[] DataIn, ref int DataInLen, byte[] DataOut, ref int DataOutLen)
		{
			int nResult = -1;

			nResult = SCardComand(ref Handle, Cmd, ref CmdLen, DataIn, ref DataInLen, DataOut, ref DataOutLen);

			try
			{
				// _controlfp sets the floating-point control word after each driver call. Any
				// exception from it, such as the library not being found, is ignored, and the
				// driver result is returned unchanged.
				_controlfp(0x09001F,0xFFFFF);
			}
			catch (Exception)
			{
			}
			
			return nResult;
		}   
			
		public void ActivateWndMsg(IntPtr hWnd, int MessageID)
		{
			// Registers the window handle and message ID as one comma-separated command. The
			// driver reply is not used, and a failure surfaces as an exception from Execute.
			SCardCommand c = new SCardCommand(this, "System,AddHWndMsg,"+hWnd.ToInt32()+","+MessageID);
			string sResult = c.Execute();
		}

		public void DeactivateWndMsg(IntPtr hWnd)
		{
			// Sends only the window handle, so the driver is told which window to drop, with no
			// message ID.
			SCardCommand c = new SCardCommand(this, "System,DelHWnd,"+hWnd.ToInt32());
			string sResult = c.Execute();
		}

		public SCardMessages GetMessage(int msg)
		{
			// Casts without checking, so an integer that matches no member still returns, as an
			// unnamed SCardMessages value.
			SCardMessages nMessageId = (SCardMessages)msg;
			return nMessageId;
		}
	}
}
