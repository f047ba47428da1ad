using System;
using System.Runtime.InteropServices;

namespace EvmeVio.Application.Interfaces.TheraBalance
{
    /// <summary>
    /// Measurement parameters handed to the driver: duration in seconds, difficulty, exercise id
    /// (Level), language and the largest platform angle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ThgaParas
    {
        public short Dauer;
        public short Schwierigkeit;
        public byte Level;
        public byte Sprache;
        public short MaxWinkel;
    }

    /// <summary>
    /// One recorded position of the controlled object, in pixels of the 600 x 600 exercise field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPunkte
    {
        public float ObjX;
        public float ObjY;
    }

    /// <summary>
    /// The driver's evaluation of a measurement: the rating (1 best) and its text. The driver hands
    /// the text as a CHAR buffer whose first character is a length byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct TStatistik
    {
        public double Bewertung;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Auswertung;
    }

    /// <summary>
    /// The TheraBalance driver (HgaDisp): start a measurement, wait for its end, read points,
    /// statistics and score, and release it.
    /// </summary>
    internal static class HgaDispWrapper
    {
        private const string DriverDll = "HgaDisp.dll";

        [DllImport(DriverDll, EntryPoint = "HgaInitialize")]
        internal static extern int Initialize(ThgaParas parameter, ref uint dispMsgId);

        /// <summary>
        /// Blocks until the driver signals the given message id, or the timeout (ms, -1 endless) ends.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "HgaWaitForMessage")]
        internal static extern int WaitForSingleObject(uint dispMsgId, int timeout);

        [DllImport(DriverDll, EntryPoint = "HgaData")]
        internal static extern int Data(out IntPtr points, out int pointCount);

        [DllImport(DriverDll, EntryPoint = "HgaGetStatistics")]
        internal static extern int GetStatistics(out TStatistik statistic);

        [DllImport(DriverDll, EntryPoint = "HgaGetScore")]
        internal static extern int GetScore();

        [DllImport(DriverDll, EntryPoint = "HgaFinalizeApi")]
        internal static extern int FinalizeApi();
    }
}
