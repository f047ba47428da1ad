/*
 * Drives a DAQ board through MccDaq to sample force sensors, convert raw counts to force and
 * compute reference norm values. A timer polls channel 1 and raises StatusChange on transitions
 * between Online, Offline and NoPower. A measurement runs PrepareMeasuring, StartMeasuring,
 * optional GetCurrentStatus polling, then EndMeasuring; calibration uses PrepareCalibration and
 * EndCalibration instead. The prepare calls pause the timer and allocate the unmanaged buffer that
 * the background scan fills; the end calls copy it out and restart the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Xml.Serialization;
using log4net;
using MccDaq;
using EvmeVio.Application;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
	/// <summary>
	/// Main-Measurement-Object (Singleton)
	/// </summary>
	public class Measure : IDisposable
	{
		/// <summary>
		/// Raw count subtracted from every sample as the zero offset; calibration offsets are
		/// measured relative to it.
		/// </summary>
		private const short NULL_VALUE = 3277;
		private static short CALIB_DIFF1 = -7;
		private static short CALIB_DIFF2 = -7;

		private const int LowChan1 = 1;
		/// <summary>
		/// Static, like TargetRate, so setting DeviceType on any instance changes them for all
		/// instances; AInScan takes TargetRate by ref and may rewrite it.
		/// </summary>
		private static int HighChan = 0;
		/// <summary>
		/// Samples per scan, also reused as the status timer's delay and period in milliseconds.
		/// </summary>
		private const int Count = 5000;
		private static int TargetRate = 1000;
		private const int FirstPoint = 0;
		private const int LowChan = 0;
		private const Range RANGE = Range.Bip10Volts;
		private const ScanOptions Options = ScanOptions.BackGround | ScanOptions.ConvertData;

		private static readonly ILog logger = LogManager.GetLogger(typeof (Measure));

		private readonly MccBoard _board;
		private readonly MeasurementConfigurationRoot _config;
		private MeasurementConfiguration _measurementConfig;
		private IntPtr _currentMembuffer = IntPtr.Zero;
		private Timer _statusTimer;
		private bool _timerRunning = false;
		private TonusDeviceTypeEnum _deviceType;
		private EasyCheckSensorConfig _easyCheckSensorConfig;

		public string StatusText { get; private set; } = "";

		public Measure()
		{
			_board = new MccBoard(0);
			_config = MeasurementConfigurationRoot.GetConfiguration();
		}

		public TonusDeviceTypeEnum DeviceType
		{
			get { return _deviceType; }
			set
			{
				_deviceType = value;
				switch (value)
				{
					case TonusDeviceTypeEnum.EasyTorque:
						TargetRate = 1000;
						HighChan = 0;
						break;
					case TonusDeviceTypeEnum.EasyCheck:
						TargetRate = 500;
						HighChan = 1;
						break;
					default:
						TargetRate = 1000;
						HighChan = 0;
						break;
				}
			}
		}

		public Status CurrentStatus { get; private set; }

		public void Dispose()
		{
			_statusTimer?.Change(0, 0);
		}


		public enum Status
		{
			NoState,
			Online,
			Offline,
			NoPower
		}

		public event EventHandler StatusChange;

		protected void OnStatusChanged()
		{
			StatusChange?.Invoke(this, new EventArgs());
		}

		private void OnStatusTimerTick(object state)
		{
			// Skips re-entrant ticks while a board read is still running. Returning early when the
			// interface is unavailable clears the flag, so later ticks poll again.
			if (_timerRunning) return;
			_timerRunning = true;
			if (!EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("EasyTorque"))
			{
				_timerRunning = false;
				return;
			}
			Status newStatus = Status.Offline;
			// Check if Online or Offline
			try
			{
				short val;
				var error = _board.AIn(1, RANGE, out val);
				if (error.Value == ErrorInfo.ErrorCode.NoErrors)
				{
					// A successful reading below 3000 is reported as NoPower; a board error keeps
					// Offline and stores the board's message.
					if (val < 3000)
					{
						newStatus = Status.NoPower;
						StatusText = "Kein Netzteil eingesteckt";
					}
					else
					{
						newStatus = Status.Online;
						StatusText = "Ok";
					}
				}
				else
				{
					StatusText = error.Message;
					newStatus = Status.Offline;
				}
			} catch(Exception ex)
			{
				newStatus = Status.Offline;
				logger.Error(ex);
			}

			if (CurrentStatus != newStatus)
			{
				CurrentStatus = newStatus;
				OnStatusChanged();
			}
			_timerRunning = false;
		}

		internal void StartUp()
		{
			_statusTimer = new Timer(OnStatusTimerTick);
			// First tick after 2000 ms, then every 5000 ms.
			_statusTimer.Change(2000, Count);
		}

		/// <summary>
		/// Stops polling, replaces any earlier buffer, copies the current calibration offsets and
		/// looks up the config whose factors ToNewton multiplies by. An unknown id leaves that
		/// config null, so the later conversion throws.
		/// </summary>
		public void PrepareMeasuring(string id, NormvalueMeasureType type, int age, NormvalueGender gender, double weight, EasyCheckSensorConfig sensorConfig)
		{
			_statusTimer.Change(-1, -1);
			_easyCheckSensorConfig = sensorConfig;

			if (_currentMembuffer != IntPtr.Zero)
			{
				MccService.WinBufFreeEx(_currentMembuffer);
			}
			CALIB_DIFF1 = EasyTorqueInterface.CalibrationDiff1;
			CALIB_DIFF2 = EasyTorqueInterface.CalibrationDiff2;
			_measurementConfig = _config.GetMeasurementConfiguration(id);
			_currentMembuffer = MccService.WinBufAllocEx(Count);
			
		}

		public void PrepareCalibration()
		{
			_statusTimer.Change(-1, -1);
			if (_currentMembuffer != IntPtr.Zero)
			{
				MccService.WinBufFreeEx(_currentMembuffer);
			}
			_currentMembuffer = MccService.WinBufAllocEx(Count);

		}

		/// <summary>
		/// Scans channels 0 to HighChan; with two channels the samples interleave, with channel 0
		/// at even indices.
		/// </summary>
		public void StartMeasuring()
		{
			_board.AInScan(LowChan, HighChan, Count, ref TargetRate, RANGE, _currentMembuffer, Options);
		}

		/// <summary>
		/// Reads the newest sample only while GetStatus reports 1; otherwise, or on a read error,
		/// the force values are 0. valueRight is -1 for EasyTorque.
		/// </summary>
		public void GetCurrentStatus(out double position, out double valueLeftOrSingle, out double valueRight)
		{
			short status;
			int currentCount;
			int currentIndex;
			int channels = (Config.Instance.DeviceType == TonusDeviceTypeEnum.EasyTorque ? 0 : 1);
			_board.GetStatus(out status, out currentCount, out currentIndex, FunctionType.AiFunction);

			if (status == 1)
			{
				try
				{
					short[] work = new short[1 + channels];
					MccService.WinBufToArray(_currentMembuffer, work, currentIndex, 1 + channels);
					position = currentIndex;
					valueLeftOrSingle = ToNewton(work[0], CALIB_DIFF1);
					if (channels == 1)
					{
						valueRight = ToNewton(work[1], CALIB_DIFF2);
					}
					else
					{
						valueRight = -1;
					}
				}
				catch (Exception e)
				{
					logger.Error(e);
					position = currentIndex;
					valueLeftOrSingle = 0;
					valueRight = 0;
				}
			}
			else
			{
				position = 0;
				valueLeftOrSingle = 0;
				valueRight = 0;
			}
		}

		/// <summary>
		/// Example: five samples give [d0, d2, d4] and [d1, d3]; null or empty input returns null.
		/// </summary>
		public short[][] SplitData(short[] data)
		{
			if (data == null || data.Length == 0) return null;
			var sides = new List<short>[2] {new List<short>(), new List<short>()};
			for (int i = 0; i < data.Length; i++)
			{
				sides[i%2].Add(data[i]);
			}

			return new[] {sides[0].ToArray(), sides[1].ToArray()};
		}

		/// <summary>
		/// Takes the integer mean per sensor minus NULL_VALUE, which is later passed in as
		/// calibDiff. The int sum cannot overflow, since 5000 × 32767 fits. Sensor2 is -1 unless
		/// DeviceType is EasyCheck.
		/// </summary>
		public CalibrationData EndCalibration()
		{
			_board.StopBackground(FunctionType.AiFunction);

			var data = new short[Count];

			MccService.WinBufToArray(_currentMembuffer, data, FirstPoint, Count);

			if (DeviceType == TonusDeviceTypeEnum.EasyCheck)
			{
				var splitted = SplitData(data);
				var sensor1 = splitted[0].Aggregate(0, (current, t) => (current + t));
				var sensor2 = splitted[1].Aggregate(0, (current, t) => (current + t));
				_statusTimer.Change(Count, Count);
				return new CalibrationData((short) (sensor1/splitted[0].Length - NULL_VALUE),
					(short) (sensor2/splitted[1].Length - NULL_VALUE));
			}

			var sum = data.Aggregate(0, (current, t) => (current + t));
			_statusTimer.Change(Count, Count);
			return new CalibrationData((short) (sum/data.Length - NULL_VALUE), -1);
		}

		public double[] EndMeasuring()
		{
			_board.StopBackground(FunctionType.AiFunction);

			var data = new short[Count];

			MccService.WinBufToArray(_currentMembuffer, data, FirstPoint, Count);

			var result = new double[data.Length / 10];

			// Channels devider 1 or 2 (2 if EasyCheck)
			int channels = DeviceType == TonusDeviceTypeEnum.EasyCheck ? 2 : 1;

			// Averages blocks of 10 samples per channel, so 5000 samples give 500 results. With
			// two channels j steps by 2: j 2 takes samples 20, 22 … 38 into result[2] and 21 … 39
			// into result[3].
			for (int j = 0; j < result.Length; j += channels)
			{
				int i1 = j * 10;

				result[j] = 0;
				if(channels == 2) result[j + 1] = 0;

				for (int i = i1; i < i1 + (10 * channels); i += channels)
				{
					result[j] += data[i];
					if (channels == 2) result[j + 1] += data[i + 1];
				}

				result[j] /= 10;
				if (channels == 2) result[j + 1] /= 10;
			}

			// The interleaving above follows this instance's DeviceType, whereas this overload
			// chooses offsets by Config.Instance.DeviceType.
			result = ToNewton(result, new [] {CALIB_DIFF1, CALIB_DIFF2});

			//Measurement Info free
			MccService.WinBufFreeEx(_currentMembuffer);
			_currentMembuffer = IntPtr.Zero;
			_measurementConfig = null;

			_statusTimer.Change(Count, Count);
			return result;
		}

		/// <summary>
		/// Removes both offsets, takes the absolute value, then scales by AppFactor, ArmFactor and
		/// 9.81. Example: raw 3400 with calibDiff -7 gives 3400 - 3277 + 7 = 130 before scaling.
		/// </summary>
		private double ToNewton(short raw, short calibDiff)
		{
			double v = Convert.ToDouble(raw);
			v -= NULL_VALUE;
			v -= calibDiff;
			if (v < 0) v *= -1;
			v *= _measurementConfig.AppFactor;
			v *= _measurementConfig.ArmFactor;
			return v*9.81;
		}

		private double[] ToNewton(double[] raw, short[] calibDiff)
		{
			if (raw == null) return null;
			int channels = (Config.Instance.DeviceType == TonusDeviceTypeEnum.EasyTorque ? 0 : 1);
			double f1 = _measurementConfig.AppFactor;
			double f2 = _measurementConfig.ArmFactor;

			double[] result = new double[raw.Length];

			for (int i = 0; i < result.Length; i++)
			{
				double v = Convert.ToDouble(raw[i]);
				v -= NULL_VALUE;
				// The index is always 0 for EasyTorque; otherwise even results use the first
				// offset and odd results the second.
				v -= calibDiff[(i%2)*channels];
				if (v < 0) v *= -1;
				v *= f1;
				v *= f2;
				result[i] = v*9.81;
			}
			return result;
		}

		/// <summary>
		/// Uses a cubic in age below 35 (male) or 34 (female) and a linear formula above, then
		/// multiplies by weight, WeightFactor, 0.0981 and the training factor. Example: male, age
		/// 40, weight 80, level 0 gives 93.65 × 80 × 0.0981 ≈ 734.97. A missing norm entry leaves
		/// conf null, so reading WeightFactor throws; levels outside 0 to 2 index out of range.
		/// </summary>
		public double GetNormValue(string testId, NormvalueGender gender, NormvalueMeasureType type, double weight, int age, TonusWorkoutStatus trainingslevel)
		{
			var measurement = _config.GetMeasurementConfiguration(testId);
			NormvalueConfiguration conf = measurement?.GetNormConfig(type, gender);
			double[] trainingsfactor = {1, 1.05, 1.25};
			double weightFactor = conf.WeightFactor;
			double norm = gender == NormvalueGender.Male
				? age < 35
					? 0.0093*Math.Pow(age - 14, 3) - 0.4616*Math.Pow(age - 14, 2) + 7.1724*(age - 14) + 64.403
					: -0.505*age + 113.85
				: age < 34
					? 0.0038*Math.Pow(age - 11, 3) - 0.2645*Math.Pow(age - 11, 2) + 5.285*(age - 11) + 67.507
					: -1.0988*age + 132.482;
			return norm*weight*weightFactor*0.0981*trainingsfactor[(int) trainingslevel];
		}
	}

	/// <summary>
	/// Zero offsets per sensor from EndCalibration; Sensor2 is -1 on single-channel devices.
	/// </summary>
	public class CalibrationData
	{
		public short Sensor1;
		public short Sensor2;

		public CalibrationData(short sensor1, short sensor2)
		{
			Sensor1 = sensor1;
			Sensor2 = sensor2;
		}
	}
}
