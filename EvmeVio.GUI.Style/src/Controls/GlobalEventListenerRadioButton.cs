/*
 * A radio button that clicks itself when its GlobalShortCut is reported by the
 * GlobalKeyEventListener.OnKeyPressed event. Setting a shortcut other than None subscribes the
 * handler, and setting None removes it. Both are skipped in design mode or when no application
 * instance exists. The handler is also removed on dispose and when the window handle is destroyed.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;


namespace EvmeVio.GUI.Style.Controls
{
    public class GlobalEventListenerRadioButton : RadioButton
    {
        private bool _processGlobalKeyEvents = true;
        private Keys _globalShortCut = Keys.None;
        public virtual Keys GlobalShortCut
        {
            get
            {
                return _globalShortCut;
            }
            set
            {
                _globalShortCut = value;
                
                // The shortcut value is stored even when the subscription step is skipped here.
                if (DesignMode || EvmeVioApplication.Instance == null)
                    return;
                
                if (_globalShortCut != Keys.None)
                {
                    GlobalKeyEventListener.OnKeyPressed += OnGlobalShortcutPressed;                    
                }
                else
                {
                    GlobalKeyEventListener.OnKeyPressed -= OnGlobalShortcutPressed;                    
                }

            }
        }

        public bool ProcessGlobalKeyEvents
        {
            get { return _processGlobalKeyEvents; }
            set { _processGlobalKeyEvents = value; }
        }

        protected virtual void OnGlobalShortcutPressed(KeyEventArgs keys)
        {
            //Only receive key messages if the control is visible on screen and on the foreground windows
            if (!Enabled || !Visible || !ProcessGlobalKeyEvents || !this.IsControlVisibleToUser() ||
                !this.IsInForegroundWindow()) return;

            // Only after every visibility check passes is the key compared with the shortcut
            // through IsEqual. A match clicks the button and marks the key as handled.
            if (!GlobalKeyEventListener.IsEqual(_globalShortCut, keys.KeyData)) return;

            PerformClick();
            keys.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Returns early when already disposed, so a repeated Dispose does nothing.
            if (IsDisposed)
                return;

            GlobalKeyEventListener.OnKeyPressed -= OnGlobalShortcutPressed;
            base.Dispose(disposing);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // These early returns also skip base.OnHandleDestroyed.
            if (DesignMode || EvmeVioApplication.Instance == null)
                return;

            if (IsDisposed)
                return;
            
            GlobalKeyEventListener.OnKeyPressed -= OnGlobalShortcutPressed;
            base.OnHandleDestroyed(e);
        }
    }
}
