using System.Linq;
using System.Runtime.InteropServices;

namespace HMSDK
{
	/* Unsafe structs */
	/// <summary>
	/// Struct to get raw from DLL that will be converted. 
	/// This values should reference directly to device firmware.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	unsafe internal struct SerialNumberUnsafe
	{
		/// <summary>
		/// Sequential layout must match the native struct field for field; reordering or resizing
		/// any field shifts every later offset read from the DLL.
		/// </summary>
		public unsafe fixed byte serialNumber[2];
		public unsafe int productionWeek;
		public unsafe int productionYear;
		public unsafe int deviceType;
		public unsafe fixed byte itemNumber[3];
	}

	/// <summary>
	/// Struct to get raw from DLL that will be converted. 
	/// This values should reference directly to device firmware.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	unsafe internal struct FirmwareUnsafe
	{
		/// <summary>
		/// Eight ints in this order form the native firmware record; changing the order or types
		/// breaks marshaling.
		/// </summary>
		public unsafe int deviceType;
		public unsafe int maskRev;
		public unsafe int firmware;
		public unsafe int year;
		public unsafe int month;
		public unsafe int day;
		public unsafe int hour;
		public unsafe int minute;
	}

	public enum WebServiceType
	{
		Error,
		Garletix,
		Beltavio
	}
}
