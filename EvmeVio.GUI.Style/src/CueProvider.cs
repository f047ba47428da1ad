/*
 * Sets or removes the grey hint text that a Win32 edit control shows while it is empty, by sending
 * EM_SETCUEBANNER to the text box's window.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace EvmeVio.GUI.Style
{
    public static class CueProvider
    {
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(System.IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        public static void SetCue(TextBox textBox, string cue)
        {
            // A wParam of 0 hides the cue once the box has focus.
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, cue);
        }

        public static void ClearCue(TextBox textBox)
        {
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, string.Empty);
        }
    }
}
