/*
 * Defines enumerations for worker threads, event kinds, lifecycle states, device status bits, log
 * levels, measurement types and user profile settings. StatusFlag and Users give each member its
 * own bit, so members combine with bitwise OR.
 */
namespace HMSDK
{
	/* sdk essentials */
	public enum SleepThread
	{
		CommandsThread,
		DevicesThread,
		GatewayThread,
		ReceivedDataThread,
		ResponsesThread,
		UnbindThread,
		SetDefaultSamplingThread,
		SendPendingToSendMeasurementThread
	}

	public enum EventType
	{
		OnGatewayChangedState,
		OnReceivedMeasurement,
		OnDeviceUpdateDateTime,
		OnDeviceUpdateSerialNumber,
		OnDeviceUpdateFirmware,
		OnDeviceUpdateIeeeMacAddress,
		OnDeviceUpdateUserSetting,
		OnDeviceUpdateUserParameters,
		OnDeviceUpdateStatus,
		OnNewDeviceFound,
		OnDeviceStateChanges,	
		OnSendedToWebServicesMeasurement,
		OnSDKStarted,
		OnSDKExited,
		OnError
	}

	public enum SDKState
	{
		/// <summary>
		/// NotStarted is 0, so a default-initialized SDKState reads as NotStarted.
		/// </summary>
		NotStarted,
		Starting,
		Started,
		StartedWithError,
		Exiting,
		Exited,
		ExitedWithError
	}

	public enum StatusFlag
	{
		/// <summary>
		/// Bits 0 to 15 fit in 16 bits. For example, LOW_BAT | RF_ONLINE is 8 + 256 = 264.
		/// </summary>
		MEASURE_REQ = 1 << 0,
		MEASURE_ERR = 1 << 1,
		MEASURE_AVAIL = 1 << 2,
		LOW_BAT = 1 << 3,
		DEL_BINDING = 1 << 4,
		MED_DEVICE_OFF = 1 << 5,
		CLR_MEMORY = 1 << 6,
		PAR_CHANGED = 1 << 7,
		RF_ONLINE = 1 << 8,
		TRX_ON = 1 << 9,
		MED_SLEEP = 1 << 10,
		RES_TRANS_FLAG = 1 << 11,
		MEASURE_REM = 1 << 12,
		UNDEFINED_1 = 1 << 13,
		UNDEFINED_2 = 1 << 14,
		SPI_COMM = 1 << 15
	}

	public enum LogLevel
	{
		Debug,
		Info,
		Warning,
		Error,
		Fatal
	}

	/* GPSK enums */
	public enum MeasurementType
	{
		None,
		BloodPressure,
		BloodGlucose,
		Temperature,
		WeightImpedance,
		BodyfatBodywaterMusclemass
	}

	/* User info enums */
	public enum Users
	{
		/// <summary>
		/// Values double from 1 to 128, so User1 | User3 = 5 fits in one byte.
		/// </summary>
		User1 = 1,
		User2 = 2,
		User3 = 4,
		User4 = 8,
		User5 = 16,
		User6 = 32,
		User7 = 64,
		User8 = 128
	}

	public enum Gender
	{
		Male,
		Female
	}

	public enum Unit
	{
		KilogramesAndCentimeters,
		PoundsAndInchs,
		StonesAndInchs
	}

	public enum PhysicalActivity
	{
		/// <summary>
		/// Starting at 1 makes Average 2, so 0 matches no member.
		/// </summary>
		Low = 1,
		Average,
		Intensive
	}
}
