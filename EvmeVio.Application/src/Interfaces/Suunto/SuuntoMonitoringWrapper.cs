/*
 * P/Invoke declarations for the native SuuntoPod.dll pod monitor, all using the stdcall
 * convention. PODMONITOR_Open returns a monitor handle, which PODMONITOR_GetNumberOfPods uses and
 * PODMONITOR_Close releases.
 */
using System;
using System.Runtime.InteropServices;


namespace EvmeVio.Application.Interfaces.Suunto
{
	/// <summary>
	/// Passed to native code, so the caller must keep the delegate referenced while the monitor is
	/// open, or the garbage collector may reclaim it.
	/// </summary>
	public delegate void PODMONITOR_ProgressCallback(int counter, object userdata);
	

	public static class SuuntoMonitoringWrapper
	{
		#region Functions

		[DllImport("SuuntoPod.dll", CallingConvention = CallingConvention.StdCall)]
		public	static	extern	string PODMONITOR_GetVersion();

		[DllImport("SuuntoPod.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern void PODMONITOR_ConfiguratePorts(int[] ports);
		
		[DllImport("SuuntoPod.dll", CallingConvention = CallingConvention.StdCall)]
		public	static	extern	IntPtr PODMONITOR_Open(PODMONITOR_ProgressCallback callback, object userdata);
			
		[DllImport("SuuntoPod.dll", CallingConvention = CallingConvention.StdCall)]
		public	static	extern	void PODMONITOR_Close(IntPtr hPodMonitor);

		[DllImport("SuuntoPod.dll", CallingConvention = CallingConvention.StdCall)]
		public	static	extern	int PODMONITOR_GetNumberOfPods(IntPtr hPodMonitor);
		

		#endregion
		
	}

}
