// Plain stand-in for the Measurement Computing DAQ board library (MccDaq), a device library that
// is not served. It lets the code run without a board: board 0 answers only when the environment
// variable MCCDAQ_STANDIN_INPUT names a text file of raw A/D counts, one line per sampling
// instant, one column per channel (column 0 = channel 0). AIn reads the first line; a scan takes
// the lines in turn (from the top again when they run out) and writes the scanned channels
// interleaved into the buffer. Without the file every call answers "board not found".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace MccDaq
{
    public enum Range
    {
        Bip10Volts
    }

    [Flags]
    public enum ScanOptions
    {
        BackGround = 1,
        ConvertData = 2
    }

    public enum FunctionType
    {
        AiFunction
    }

    /// <summary>
    /// Result of a board call: NoErrors or the reason the call failed.
    /// </summary>
    public class ErrorInfo
    {
        public enum ErrorCode
        {
            NoErrors = 0,
            BadBoard
        }

        public ErrorInfo(ErrorCode value, string message)
        {
            Value = value;
            Message = message;
        }

        public ErrorCode Value { get; }

        public string Message { get; }

        internal static readonly ErrorInfo NoError = new ErrorInfo(ErrorCode.NoErrors, "No error has occurred.");
        internal static readonly ErrorInfo NoBoard = new ErrorInfo(ErrorCode.BadBoard, "Invalid board number.");
    }

    /// <summary>
    /// Buffers for background scans, in unmanaged memory as the scan writes them.
    /// </summary>
    public static class MccService
    {
        public static IntPtr WinBufAllocEx(int numPoints)
        {
            var handle = Marshal.AllocHGlobal(numPoints * sizeof(short));
            Marshal.Copy(new short[numPoints], 0, handle, numPoints);
            return handle;
        }

        public static ErrorInfo WinBufFreeEx(IntPtr memHandle)
        {
            if (memHandle != IntPtr.Zero)
                Marshal.FreeHGlobal(memHandle);
            return ErrorInfo.NoError;
        }

        public static ErrorInfo WinBufToArray(IntPtr memHandle, short[] dataArray, int firstPoint, int count)
        {
            var offset = IntPtr.Add(memHandle, firstPoint * sizeof(short));
            Marshal.Copy(offset, dataArray, 0, count);
            return ErrorInfo.NoError;
        }
    }

    public class MccBoard
    {
        private readonly int _boardNum;
        private readonly object _lock = new object();
        private bool _scanRunning;
        private DateTime _scanStart;
        private int _scanCount;
        private int _scanChannels;
        private int _scanRate;

        public MccBoard(int boardNum)
        {
            _boardNum = boardNum;
        }

        public int BoardNum
        {
            get { return _boardNum; }
        }

        /// <summary>
        /// The sample lines of the input file, or null when no board answers.
        /// </summary>
        private List<short[]> ReadInput()
        {
            var path = Environment.GetEnvironmentVariable("MCCDAQ_STANDIN_INPUT");
            if (_boardNum != 0 || string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            var lines = File.ReadAllLines(path)
                .Select(l => l.Split(new[] { ' ', '\t', ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(cols => cols.Length > 0)
                .Select(cols => cols.Select(c => short.Parse(c, CultureInfo.InvariantCulture)).ToArray())
                .ToList();
            return lines.Count > 0 ? lines : null;
        }

        private static short Sample(short[] line, int channel)
        {
            return channel < line.Length ? line[channel] : (short)0;
        }

        public ErrorInfo AIn(int channel, Range range, out short dataValue)
        {
            dataValue = 0;
            var input = ReadInput();
            if (input == null) return ErrorInfo.NoBoard;
            dataValue = Sample(input[0], channel);
            return ErrorInfo.NoError;
        }

        /// <summary>
        /// Writes count samples of the channels lowChan..highChan interleaved into the buffer;
        /// in the background the scan is then reported as running for as long as the real board
        /// would need at the given rate (per channel).
        /// </summary>
        public ErrorInfo AInScan(int lowChan, int highChan, int count, ref int rate, Range range, IntPtr memHandle, ScanOptions options)
        {
            var input = ReadInput();
            if (input == null) return ErrorInfo.NoBoard;
            int channels = highChan - lowChan + 1;
            var data = new short[count];
            for (int i = 0; i < count; i++)
            {
                var line = input[(i / channels) % input.Count];
                data[i] = Sample(line, lowChan + i % channels);
            }
            Marshal.Copy(data, 0, memHandle, count);
            lock (_lock)
            {
                _scanStart = DateTime.UtcNow;
                _scanCount = count;
                _scanChannels = channels;
                _scanRate = rate;
                _scanRunning = (options & ScanOptions.BackGround) != 0;
            }
            return ErrorInfo.NoError;
        }

        /// <summary>
        /// status 1 while a background scan runs; curIndex is the start of the last sample set
        /// written.
        /// </summary>
        public ErrorInfo GetStatus(out short status, out int curCount, out int curIndex, FunctionType functionType)
        {
            lock (_lock)
            {
                status = 0;
                curCount = 0;
                curIndex = -1;
                if (_scanCount == 0) return ReadInput() == null ? ErrorInfo.NoBoard : ErrorInfo.NoError;
                var elapsed = (DateTime.UtcNow - _scanStart).TotalSeconds;
                long written = _scanRunning ? (long)(elapsed * _scanRate) * _scanChannels : _scanCount;
                if (written >= _scanCount)
                {
                    written = _scanCount;
                    _scanRunning = false;
                }
                status = (short)(_scanRunning ? 1 : 0);
                curCount = (int)written;
                curIndex = written >= _scanChannels ? (int)(written - written % _scanChannels - _scanChannels) : 0;
                return ErrorInfo.NoError;
            }
        }

        public ErrorInfo StopBackground(FunctionType functionType)
        {
            lock (_lock)
            {
                _scanRunning = false;
            }
            return ErrorInfo.NoError;
        }
    }
}
