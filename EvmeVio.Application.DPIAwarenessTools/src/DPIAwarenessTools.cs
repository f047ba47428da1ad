using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvmeVio.Application.DPIAwarenessTools
{
    /// <summary>
    /// Static helpers for DPI handling. Members that call newer Windows functions depend on
    /// CompatibleWindows, or on the caller, to avoid running where those functions do not exist.
    /// </summary>
    public static class DPIAwarenessTools
    {

        #region WindowsAPI

        #region Structures

        /// <summary>
        /// Groups the arguments for one SystemParametersInfo-style call so a single value can carry
        /// the action, its parameters and the DPI between callers.
        /// </summary>
        public struct SystemParametersInfoForDpi
        {
            public uint uiAction;
            public uint uiParam;
            public IntPtr pvParam;
            public uint fWinIni;

            /// <summary>
            /// The DPI used and what was passed to the SystemParametersInfoForDpi function
            /// </summary>
            public uint dpi;

            public override string ToString()
            {
                // Only the DPI appears in the text; the action, parameters and pointer are left
                // out.
                return "DPI: " + dpi.ToString();
            }
        }

        #region LogFont

        /// <summary>
        /// The LOGFONT structure defines the attributes of a font. 
        /// </summary>
        /// <remarks>https://msdn.microsoft.com/en-us/library/dd145037.aspx</remarks>
        struct LogFont
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfStrikeOut;
            public byte lfUnderline;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;

            /// <summary>
            /// SizeConst fixes the marshalled face name at 32 bytes. The array assigned here must
            /// have that length for the struct to be copied to unmanaged memory.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 32)]
            public byte[] lfFaceName;
        }

        #endregion

        /// <summary>
        /// Contains the scalable metrics associated with the nonclient area of a nonminimized window.
        /// </summary>
        struct NonClientMetrics
        {
            /// <summary>
            /// The size of the structure, in bytes.
            /// </summary>
            public uint cbSize;

            /// <summary>
            /// The width of a window border, in pixels. This is equivalent to the SM_CXBORDER system metric.
            /// </summary>
            public int iBorderWidth;

            /// <summary>
            /// The width of a standard vertical scroll bar, in pixels.
            /// </summary>
            /// <remarks>
            /// Note Although this value is returned in the NONCLIENTMETRICS these returned values differ from the SM_CXVSCROLL system metric. The return value for SM_CXVSCROLL represents the system's enhanced scroll bar size. This value is larger than the Standard(non-enhanced) value. For the standard vertical scroll bar size, see SPI_GETSCROLLWIDTH of SystemParametersInfo.
            /// </remarks>
            public int iScrollWidth;

            /// <summary>
            /// The height of a standard horizontal scroll bar, in pixels.
            /// </summary>
            /// <remarks>
            /// Note Although this value is returned in the NONCLIENTMETRICS these returned values differ from the SM_CXVSCROLL system metric. The return value for SM_CXVSCROLL represents the system's enhanced scroll bar size. This value is larger than the Standard(non-enhanced) value. For the standard vertical scroll bar size, see SPI_GETSCROLLWIDTH of SystemParametersInfo.
            /// </remarks>
            public int iScrollHeight;

            /// <summary>
            /// The width of caption buttons, in pixels.
            /// </summary>
            public int iCaptionWidth;

            /// <summary>
            /// The height of caption buttons, in pixels.
            /// </summary>
            public int iCaptionHeight;

            /// <summary>
            /// A LOGFONT structure that defines the caption font.
            /// </summary>
            public LogFont lfCaptionFont;

            /// <summary>
            /// The width of small caption buttons, in pixels.
            /// </summary>
            public int iSmCaptionWidth;

            /// <summary>
            /// The height of small caption buttons, in pixels.
            /// </summary>
            public int iSmCaptionHeight;

            /// <summary>
            /// A LOGFONT structure that defines the small caption font.
            /// </summary>
            public LogFont lfSmCaptionFont;

            /// <summary>
            /// The width of menu-bar buttons, in pixels.
            /// </summary>
            public int iMenuWidth;

            /// <summary>
            /// The height of menu-bar buttons, in pixels.
            /// </summary>
            public int iMenuHeight;

            /// <summary>
            /// A LOGFONT structure that defines the font used in menu bars.
            /// </summary>
            public LogFont lfMenuFont;

            /// <summary>
            /// A LOGFONT structure that defines the font used in status bars and tool tips.
            /// </summary>
            public LogFont lfStatusFont;

            /// <summary>
            /// A LOGFONT structure that defines the font used in message boxes.
            /// </summary>
            public LogFont lfMessageFont;

            /// <summary>
            /// Windows 10 Version 1607 and later: the padded border width in pixels. This should be added to iBorderWidth and iPaddedBorderWidth to obtain the full window frame on a window with resizeable borders. Set iBorderWidth and iPaddedBorderWidth to 0 when using these together to replace SM_CXSIZEFRAME and SM_CXPADDEDBORDER, respectively.
            /// </summary>
            public int iPaddedBorderWidth;
        }

        /// <summary>
        /// Identifies the dots per inch (dpi) setting for a monitor.
        /// </summary>
        /// <remarks>https://msdn.microsoft.com/en-us/library/dn302252.aspx</remarks>
        public enum MONITOR_DPI_TYPE
        {
            /// <summary>
            /// The numeric values are passed straight to GetDpiForMonitor, so they must keep these
            /// exact values.
            /// </summary>
            MDT_EFFECTIVE_DPI = 0,
            MDT_ANGULAR_DPI = 1,
            MDT_RAW_DPI = 2,
            MDT_DEFAULT = MDT_EFFECTIVE_DPI
        }

        public enum DPI_AWARENESS
        {
            DPI_AWARENESS_INVALID = -1,
            DPI_AWARENESS_UNAWARE = 0,
            DPI_AWARENESS_SYSTEM_AWARE = 1,
            DPI_AWARENESS_PER_MONITOR_AWARE = 2
        }

        /// <summary>
        /// The SystemParametersInfoForDpi function retrieves the value of one of the system-wide parameters, taking into account a dpi value that may be different from the system dpi value.
        /// </summary>
        /// <param name="input">
        /// The action, parameters and dpi passed to the function.
        /// </param>
        /// <returns>
        /// <para> If the function succeeds, the return value is TRUE; otherwise, the return value is FALSE. </para>
        /// <para> To get extended error information, call GetLastError. </para>
        /// </returns>
        /// <remarks>https://msdn.microsoft.com/en-us/library/windows/desktop/dn406182</remarks>
        [DllImport("User32.dll", EntryPoint = "SystemParametersInfoForDpi", SetLastError = true)]
        static extern bool CallSystemParametersInfoForDpi(ref SystemParametersInfoForDpi input);

        /// <summary>
        /// Retrieves or sets the value of one of the system-wide parameters.
        /// </summary>
        /// <param name="uiAction">System-wide parameter to be queried. https://msdn.microsoft.com/library/windows/desktop/ms724947.aspx#parameters</param>
        /// <param name="uiParam">Depends on the system parameter being queried or set. For more information about system-wide parameters, see the Remarks section. If not otherwise indicated, you must specify zero for uiParam.</param>
        /// <param name="pvParam">Depends on the system parameter being queried or set. For more information about system-wide parameters, see the Remarks section. If not otherwise indicated, you must specify null for pvParam.</param>
        /// <param name="fWinIni">If a system parameter is being set, specifies whether the user profile is to be updated, and if so, whether the WM_SETTINGCHANGE message is to be broadcast to all top-level windows to notify them of the change. https://msdn.microsoft.com/library/windows/desktop/ms724947.aspx#parameters</param>
        /// <returns>If the function succeeds, the return value is nonzero. If the function fails, the return value is zero. To get extended error information, call GetLastError.</returns>
        /// <remarks>https://msdn.microsoft.com/library/windows/desktop/ms724947.aspx</remarks>
        [DllImport("User32.dll", EntryPoint = "SystemParametersInfo", SetLastError = true)]
        static extern bool CallSystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        /// <summary>
        /// Retrieves the current system dpi (dots per inch) setting. (Vista and later).
        /// </summary>
        /// <remarks>https://msdn.microsoft.com/library/windows/desktop/dn280509.aspx</remarks>
        [DllImport("User32.dll", EntryPoint = "GetDpiForSystem")]
        #region return
        /// <summary>
        /// If your application is not DPI aware, 96 will be returned. Value corresponding to the dpi of the display.
        /// </summary>
        #endregion
        public static extern uint GetDPIForSystem();

        /// <summary>
        /// Enables automatic scaling of non-client areas that correspond to the specified top-level window.
        /// </summary>
        /// <param name="hwnd">
        /// A handle to the window for which to enable non-client area scaling.
        /// </param>
        /// <returns>
        /// Returns nonzero if successful. Otherwise returns zero.
        /// </returns>
        /// <remarks>https://msdn.microsoft.com/en-us/library/windows/desktop/dn280511.aspx</remarks>
        [DllImport("User32.dll")]
        public static extern bool EnableNonClientDpiScaling(IntPtr hwnd);

        /// <summary>
        /// Retrieves the calling thread's last-error code value. The last-error code is maintained on a per-thread basis. Multiple threads do not overwrite each other's last-error code.
        /// </summary>
        /// <remarks>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/ms679360.aspx
        /// </remarks>
        [DllImport("kernel32.dll")]
        static extern uint GetLastError();

        /// <summary>
        /// Retrieves the monitor containing the point
        /// </summary>
        /// <param name="pt">
        /// The point of interest.
        /// </param>
        /// <param name="dwFlags">
        /// Determines how the display monitor is returned. 
        /// </param>
        /// <returns>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/dd145062.aspx
        /// </returns>
        [DllImport("User32.dll")]
        static extern IntPtr MonitorFromPoint([In] System.Drawing.Point pt, [In] uint dwFlags);

        
        /// <summary>
        /// Get the dpi of the monitor.
        /// </summary>
        /// <param name="hmonitor">
        /// The monitor handle.
        /// </param>
        /// <param name="dpiType">
        /// Effective DPI (Default). Visual representation of DPI. This DPI value can be different for 
        /// different monitors. Some OS features such as text content size and size of the components are scaled based on the effective DPI value.
        /// Angular DPI. This DPI represents the value used for scaling and sizing of the rendered content on the surface instead of the text content. This value is to help the app with rendering the same size for the same object on different monitors while the DirectX rendering pipeline will take care of the physical size.
        ///Raw DPI. This value of DPI represents the real physical density of pixels on the monitors.
        /// </param>
        /// <param name="dpiX">
        /// The horizontal DPI. 
        /// </param>
        /// <param name="dpiY">
        /// The vertical DPI. 
        /// </param>
        /// <remarks>https://msdn.microsoft.com/en-us/library/windows/desktop/dn280510.aspx</remarks>
        [DllImport("Shcore.dll")]
        #region return
        /// <returns>
        /// <para> If the function succeeds, it returns S_OK. Otherwise, it returns an HRESULT error code. Note Expected error code is as follows:. </para>
        /// <para> E_INVALIDARG -2147024809(0x80070057) The handle or parameters (NULL) are invalid, or the interface is not supported. </para>
        /// </returns>
        #endregion
        static extern IntPtr GetDpiForMonitor([In] IntPtr hmonitor, [In] MONITOR_DPI_TYPE dpiType, out uint dpiX, out uint dpiY);

        /// <summary>
        /// Sets the DPI awareness for the current thread to the provided value. Only available on Windows 10 Anniversary edition and higher.
        /// </summary>
        /// <param name="dpiContext">
        /// The DPI_AWARENESS_CONTEXT to set for the current thread.
        /// </param>
        /// <returns>
        /// Returns the previous DPI awareness. If the <paramref name="dpiContext"/> is invalid, the thread’s DPI awareness will not be changed, and the current thread will return the DPI_AWARENESS_INVALID value. 
        /// </returns>
        /// <remarks>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/mt807097.aspx
        /// </remarks>
        [DllImport("User32.dll")]
        public static extern DPI_AWARENESS SetThreadDpiAwarenessContext([In] DPI_AWARENESS dpiContext);

        #endregion

        #region SPI

        /// <summary>
        /// The usage requires the uiAction parameter to be SPI_GETNONCLIENTMETRICS, and pvParam must point to a NONCLIENTMETRICS structure that receives the requested system-wide parameter information
        /// </summary>
        /// <remarks>https://msdn.microsoft.com/en-us/library/windows/desktop/dn346006(v=vs.85).aspx</remarks>
        const uint SPI_GETNONCLIENTMETRICS = 0x0029;

        #endregion

        #region Return

        /// <summary>
        /// The operation completed successfully
        /// </summary>
        const int S_OK = 0x0;

        #endregion

        #region MonitorFromPointFlags

        /// <summary>
        /// Returns a handle to the display monitor that is nearest to the pointer.
        /// </summary>
        const int MONITOR_DEFAULTTONEAREST = 2;

        #endregion

        #endregion

        #region Constants

        /// <summary>
        /// Used to indicate an error has occurred.
        /// </summary>
        #region return
        /// <returns>
        /// The handle or parameters (NULL) are invalid, or the interface is not supported.
        /// </returns>
        #endregion
        const int E_INVALIDARG = -2147024809;

        #endregion

        #region Readonly

        /// <summary>
        /// Initializes the lfFaceName array with a length of 32 bytes.
        /// </summary>
        static LogFont EmptyLogFont
        {
            get
            {
                // Each read builds a new 32-byte array, so font fields set from this property
                // never share one buffer.
                return new LogFont()
                {
                    lfFaceName = new byte[32]
                };
            }
        }

        #endregion

        #region Properties

        public static bool CompatibleWindows
        {
            get
            {
                // Passes on version 6.2 with build 9200 or later, on 6.3 and above within major 6,
                // and on any major version above 6. For example, 6.1.7601 fails while 6.2.9200 and
                // 10.0 pass. The result follows whatever version Environment.OSVersion reports to
                // this process.
                return Environment.OSVersion.Platform == PlatformID.Win32NT && ((Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2 && (Environment.OSVersion.Version.Build >= 9200 || Environment.OSVersion.Version.Minor >= 3)) || (Environment.OSVersion.Version.Major > 6));
            }
        }

        /// <summary>
        /// Returns the default DPI of 96 in both directions.
        /// </summary>
        #region return
        /// <returns>
        /// The horizontal and vertical DPI.
        /// </returns>
        #endregion
        public static SizeF GetDPI()
        {
            // Both values are fixed at 96 whatever the display, so the result is always 96 x 96.
            int AnisotropicDPI = 96; // Default horizontal DPI.
            uint IsotropicDPI = 96; // Default vertical DPI.
            // The int is cast to uint before conversion to float. With 96 this has no effect on
            // the value.
            return new SizeF((uint)AnisotropicDPI, IsotropicDPI);
        }

        /// <summary>
        /// Retrieve the structure given calculated arguments from the uint DPI by parsing a system-wide parameter to its counterpart.
        /// </summary>
        /// <remarks>
        /// SPI_GETNONCLIENTMETRICS tells us the parameter to retrieve, and what the pvParam pointed is the system wide metric. The Remarks section of SPI_GETNONCLIENTMETRICS tells us it's a NONCLIENTMETRICS object, and finally, the "pvParam" signature of SystemParametersInfoForDpi is required to be an IntPtr, we can get that by calling Marshal.AllocHGlobal(Int32 cb), to allocate the size of the unmanaged object (in bytes (sizeof(NONCLIENTMETRICS))), and then returning it's IntPtr value.
        /// </remarks>
        public static SystemParametersInfoForDpi GetSystemParametersInfoForDpi
        {
            get
            {
                SystemParametersInfoForDpi structure;
                // On unsupported systems the result is an all-default struct: zero action, zero
                // pointer and DPI 0. Callers must check pvParam before reading through it.
                if (!CompatibleWindows)
                {
                    structure = new SystemParametersInfoForDpi();
                    return structure;
                }

                // Every LogFont member is given its 32-byte face name array first, because
                // Marshal.SizeOf and StructureToPtr both need the fixed-size arrays in place.
                NonClientMetrics SPIForDpi = new NonClientMetrics
                {
                    lfCaptionFont = EmptyLogFont,
                    lfMenuFont = EmptyLogFont,
                    lfMessageFont = EmptyLogFont,
                    lfSmCaptionFont = EmptyLogFont,
                    lfStatusFont = EmptyLogFont
                };
                // The size is taken after the fonts are filled in. The same byte count is used for
                // cbSize, the allocation and uiParam, so all three agree.
                int cb = Marshal.SizeOf(SPIForDpi);

                // cbSize is set before the managed struct is copied out, so the unmanaged buffer
                // already holds the size when the system reads it.
                SPIForDpi.cbSize = (uint)cb;

                // The unmanaged buffer's pointer is stored in the returned struct's pvParam, so it
                // stays reachable by the caller after this property returns.
                IntPtr pvParam = Marshal.AllocHGlobal(cb);

                // fDeleteOld is false because the newly allocated block holds no earlier
                // marshalled structure whose contents would need freeing.
                Marshal.StructureToPtr(SPIForDpi, pvParam, false);

                // uiParam carries the buffer size and fWinIni is 0, since this is a query that
                // changes no setting. The dpi field keeps its default of 0.
                structure = new SystemParametersInfoForDpi
                {
                    uiAction = SPI_GETNONCLIENTMETRICS,
                    pvParam = pvParam,
                    uiParam = (uint)cb,
                    fWinIni = 0
                };

                // The plain SystemParametersInfo entry point is called with the fields of the
                // struct just built. The struct's dpi field is not passed.
                if (!CallSystemParametersInfo(structure.uiAction, structure.uiParam, structure.pvParam, structure.fWinIni))
                {
                    uint hr = GetLastError();
                }

                Marshal.PtrToStructure(structure.pvParam, typeof(NonClientMetrics));
                return structure;
            }
        }

        #endregion

        #region System.Windows.Forms.Screen Extension

        /// <summary>
        /// Extension on Screen. Returns the horizontal and vertical DPI of the monitor showing this
        /// screen, using the requested DPI type. Needs Shcore.dll, which is present only on systems
        /// where CompatibleWindows is true.
        /// </summary>
        public static void GetDpi(this Screen screen, MONITOR_DPI_TYPE dpiType, out uint dpiX, out uint dpiY)
        {
            uint dx, dy;
            // The point is one pixel inside the screen's top-left corner, so it lies on this
            // screen rather than on a shared edge. MONITOR_DEFAULTTONEAREST means a handle comes
            // back even if the point falls outside every monitor.
            IntPtr monitorFromPoint = MonitorFromPoint(new System.Drawing.Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1), MONITOR_DEFAULTTONEAREST);
            // The native call returns an HRESULT declared here as IntPtr. ToInt32 recovers the
            // 32-bit code so it can be compared with S_OK and E_INVALIDARG.
            int hr = GetDpiForMonitor(monitorFromPoint, dpiType, out dx, out dy).ToInt32();
            // The out parameters are assigned before the result is checked, because C# requires
            // them to be set on every normal return path.
            dpiX = dx;
            dpiY = dy;

            // S_OK returns the DPI values. E_INVALIDARG, meaning a bad handle or an unsupported
            // DPI type, becomes an ArgumentException. Any other failure code becomes a
            // COMException. No failure code ever returns normally.
            switch (hr)
            {
                case S_OK: return;
                case E_INVALIDARG:
                    throw new ArgumentException("Unknown error. See https://msdn.microsoft.com/en-us/library/windows/desktop/dn280510.aspx for more information.");
                default:
                    throw new System.Runtime.InteropServices.COMException("Unknown error. See https://msdn.microsoft.com/en-us/library/windows/desktop/dn280510.aspx for more information.");
            }
        }

        #endregion
    }
}
