using System;
using System.Windows.Forms;

namespace EvmeVio.Application
{
    /// <summary>
    /// Reports every key pressed in the program's windows to <see cref="OnKeyPressed"/>, so controls
    /// with a global shortcut can react wherever the focus is. The main window sets the hook when
    /// it loads and removes it when it closes; the keys are taken from the message loop.
    /// </summary>
    public static class GlobalKeyEventListener
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        private static KeyMessageFilter _filter;

        public static event Action<KeyEventArgs> OnKeyPressed;

        public static void SetHook()
        {
            if (_filter != null)
                return;
            _filter = new KeyMessageFilter();
            System.Windows.Forms.Application.AddMessageFilter(_filter);
        }

        public static void UnHook()
        {
            if (_filter == null)
                return;
            System.Windows.Forms.Application.RemoveMessageFilter(_filter);
            _filter = null;
        }

        /// <summary>
        /// True when <paramref name="keyData"/> (key with modifiers) is the shortcut; no shortcut
        /// matches nothing.
        /// </summary>
        public static bool IsEqual(Keys shortcut, Keys keyData)
        {
            return shortcut != Keys.None && shortcut == keyData;
        }

        private class KeyMessageFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    var keys = (Keys)(m.WParam.ToInt64() & (long)Keys.KeyCode) | Control.ModifierKeys;
                    OnKeyPressed?.Invoke(new KeyEventArgs(keys));
                }
                // The message goes on to its window.
                return false;
            }
        }
    }
}
