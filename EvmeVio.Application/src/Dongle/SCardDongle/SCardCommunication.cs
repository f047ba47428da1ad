using System;
using EvmeVio.Application.Globalization;
using BravoMex.SCard;
using log4net;

namespace EvmeVio.Application.Dongle.SCardDongle
{
	/// <summary>
	/// SCardCommunication Service.
	/// </summary>
	internal static class SCardCommunication
	{
		/// <summary>
		/// The logger.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(typeof(SCardCommunication));

		/// <summary>
		/// How long should we try to identify the card device
		/// </summary>
		private const long CheckDeviceForMaxMilliSeconds = 1000;

		/// <summary>
		/// Checks the device.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="connection">The connection.</param>
		/// <param name="deviceName">Name of the device.</param>
		internal static bool CheckCardDevice(IInitCallback callback, SCardConnection connection, out string deviceName)
		{
			// Short-circuit order: two plain status checks, then the timed COM port search,
			// stopping at the first success.
			bool foundDevice = DoFirstDeviceCheck(callback, connection) ||
				               DoSecondDeviceCheck(callback, connection) ||
				               SearchCardDevices(connection);

			if (!foundDevice)
			{
				callback.SetText(
					GlobalizationManager.Instance.GetString(typeof(SCardDongle), "noCardReaderFoundFinish"));
				if (logger.IsWarnEnabled)
				{
					logger.Warn("No SCard-Device found. ABORT");
				}
				deviceName = null;
				return false;
			}

			deviceName = GetDeviceName(callback, connection);

			return true;
		}

		/// <summary>
		/// Dos the first device check.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="connection">The connection.</param>
		private static bool DoFirstDeviceCheck(IInitCallback callback, SCardConnection connection)
		{
			if (!DoCardDeviceCheck(connection))
			{
				callback.SetText(GlobalizationManager.Instance.GetString(typeof(SCardDongle), "noCardReaderFound", 2));
				if (logger.IsWarnEnabled)
				{
					logger.Warn("No SCard-Device found. Trying again...");
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Dos the second device check.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="connection">The connection.</param>
		private static bool DoSecondDeviceCheck(IInitCallback callback, SCardConnection connection)
		{
			if (!DoCardDeviceCheck(connection))
			{
				callback.SetText(GlobalizationManager.Instance.GetString(typeof(SCardDongle), "noCardReaderFound", 3));
				if (logger.IsWarnEnabled)
				{
					logger.Warn("No SCard-Device found. Scanning Com-Ports...");
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Dos the card device check.
		/// </summary>
		/// <param name="connection">The connection.</param>
		private static bool DoCardDeviceCheck(SCardConnection connection)
		{
			SCardCommand cmd = new SCardCommand(connection, "Device,Info,Status", (string)null);
			return ExecuteCommand(connection, cmd) != "error";
		}

		private static bool SearchCardDevices(SCardConnection connection)
		{
			SCardCommand cmdSearch = new SCardCommand(connection, "Device,SearchComPort", (string)null);

			DateTime timeoutTime = DateTime.Now.AddMilliseconds(CheckDeviceForMaxMilliSeconds);

			bool found;
			// The device check runs again before each search and on timeout, so found reflects the
			// last check.
			while (!(found = DoCardDeviceCheck(connection)) && DateTime.Now <= timeoutTime)
			{
				try
				{
					ExecuteCommand(connection, cmdSearch);
				}
				catch (Exception ex)
				{
					// A failed search is logged and the loop keeps trying until the time limit.
					logger.Error(ex);
				}
			}

			return found;
		}

		/// <summary>
		/// Gets the name of the device.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="connection">The connection.</param>
		private static string GetDeviceName(IInitCallback callback, SCardConnection connection)
		{
			var deviceName = "";

			SCardCommand cmd = new SCardCommand(connection, "Device,Info,Type", (string)null);
			deviceName = ExecuteCommand(connection, cmd);

			if (logger.IsInfoEnabled)
			{
				logger.Info("SCard Device has been found! Type: " + deviceName);
			}

			callback.SetText(GlobalizationManager.Instance.GetString(typeof(SCardDongle), "cardReaderFound", deviceName));

			return deviceName;
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="command">The command.</param>
		private static string ExecuteCommand(SCardConnection connection, SCardCommand command)
		{
			// Commands on one connection are serialised by locking the connection object.
			lock (connection)
			{
				return command.Execute();
			}
		}

		/// <summary>
		/// Executes the command return byte array.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="command">The command.</param>
		private static byte[] ExecuteCommandReturnByteArray(SCardConnection connection, SCardCommand command)
		{
			lock (connection)
			{
				return command.ExecuteReturnByteArray();
			}
		}

		/// <summary>
		/// Reads the type of the card.
		/// </summary>
		/// <param name="connection">The connection.</param>
		internal static string ReadCardType(SCardConnection connection)
		{
			SCardCommand cmd = new SCardCommand(connection, "Card,Info,Type", (string)null);
			return ExecuteCommand(connection, cmd);
		}

		/// <summary>
		/// Reads the size of the mem.
		/// </summary>
		/// <param name="connection">The connection.</param>
		internal static string ReadMemSize(SCardConnection connection)
		{
			SCardCommand cmd = new SCardCommand(connection, "Card,Info,MemSize", (string)null);
			return ExecuteCommand(connection, cmd);
		}

		/// <summary>
		/// Reads the content of the memory.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="memSize">Size of the mem.</param>
		internal static byte[] ReadMemoryContent(SCardConnection connection, int memSize)
		{
			// The whole card is read from address 0, so the reported memory size sets the content
			// length.
			SCardCommand cmd = new SCardCommand(connection, "Card,MemRead,0," + memSize, (string)null);
			return ExecuteCommandReturnByteArray(connection, cmd);
		}

		/// <summary>
		/// Verifies the pincode.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="pincode">The pincode.</param>
		internal static void VerifyPincode(SCardConnection connection, string pincode)
		{
			SCardCommand cmd = new SCardCommand(connection, "Card,MemVerifyPin," + pincode, (string)null);
			ExecuteCommand(connection, cmd);
		}

		/// <summary>
		/// Gets the pin code tries left.
		/// </summary>
		/// <param name="connection">The connection.</param>
		internal static string GetPinCodeTriesLeft(SCardConnection connection)
		{
			SCardCommand cmd = new SCardCommand(connection, "Card,Info,PinCnt", (string)null);
			return ExecuteCommand(connection, cmd);
		}
	}
}
