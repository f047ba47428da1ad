using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace EvmeVio.GUI.Controls.LovelyGui
{
    /// <summary>
    /// Blurs what lies behind a window through the Win32 window composition attribute (accent blur-behind).
    /// </summary>
    public class WinApiWindowBlurEffects : IWindowBlurEffect
    {
        private const int WCA_ACCENT_POLICY = 19;
        private const int ACCENT_ENABLE_BLURBEHIND = 3;

        [StructLayout(LayoutKind.Sequential)]
        private struct AccentPolicy
        {
            public int AccentState;
            public int AccentFlags;
            public int GradientColor;
            public int AnimationId;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WindowCompositionAttributeData
        {
            public int Attribute;
            public IntPtr Data;
            public int SizeOfData;
        }

        [DllImport("user32.dll")]
        private static extern int SetWindowCompositionAttribute(IntPtr hwnd, ref WindowCompositionAttributeData data);

        public void OnSourceInitialized(Window that, EventArgs e)
        {
            var accent = new AccentPolicy { AccentState = ACCENT_ENABLE_BLURBEHIND };
            int size = Marshal.SizeOf(accent);
            IntPtr accentPtr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(accent, accentPtr, false);
                var data = new WindowCompositionAttributeData { Attribute = WCA_ACCENT_POLICY, Data = accentPtr, SizeOfData = size };
                SetWindowCompositionAttribute(new WindowInteropHelper(that).Handle, ref data);
            }
            finally
            {
                Marshal.FreeHGlobal(accentPtr);
            }
        }
    }

    /// <summary>
    /// Without the window composition API: the window is laid over what lies behind it with a
    /// darkened, half transparent background.
    /// </summary>
    public class DefaultWindowBlurEffects : IWindowBlurEffect
    {
        public void OnSourceInitialized(Window that, EventArgs e)
        {
            that.Background = new SolidColorBrush(Color.FromArgb(0xB0, 0x20, 0x20, 0x20));
        }
    }
}
