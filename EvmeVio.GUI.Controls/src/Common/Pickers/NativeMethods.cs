/*
 * P/Invoke declaration for Win32 MsgWaitForMultipleObjects, which waits on handles or on queued
 * input.
 */
using System.Runtime.InteropServices;

namespace EvmeVio.GUI.Controls.Common.Pickers
{
    internal static class NativeMethods
    {
        /// <summary>
        /// SetLastError lets callers read the failure code with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("User32", SetLastError = true)]
        public static extern int MsgWaitForMultipleObjects(int nCount, System.IntPtr pHandles,
                                                           short bWaitAll, int dwMilliseconds, int dwWakeMask);
    }
}
