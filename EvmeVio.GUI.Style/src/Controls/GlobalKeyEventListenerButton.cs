/*
 * A button that performs a click when its GlobalShortCut arrives through
 * GlobalKeyEventListener.OnKeyPressed while it is enabled, visible, on screen and in the
 * foreground window. The EventRegistered flag makes registering and unregistering repeatable
 * without effect, so assigning a shortcut again never adds a second subscription. Exceptions while
 * changing the shortcut, unsubscribing, or handling handle destruction are shown in a message box
 * instead of being thrown.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;


namespace EvmeVio.GUI.Style.Controls
{
    public class GlobalKeyEventListenerButton : Button
    {
        private bool _processGlobalKeyEvents = true;
        private Keys _globalShortCut = Keys.None;
        /// <summary>
        /// True while OnGlobalShortcutPressed is attached to the listener. Overrides of
        /// RegisterEvents and UnregisterEvents need to keep it in step.
        /// </summary>
        protected bool EventRegistered;
        public virtual Keys GlobalShortCut
        {
            get
            {
                return _globalShortCut;
            }
            set
            {
                try
                {
                    _globalShortCut = value;

                    // The value is stored even in design mode or without an application instance;
                    // only the subscription change is skipped.
                    if (DesignMode || EvmeVioApplication.Instance == null)
                        return;

                    if (_globalShortCut != Keys.None)
                    {
                        RegisterEvents();
                    }
                    else
                    {
                        UnregisterEvents();
                    }

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        protected virtual void RegisterEvents()
        {
            if (EventRegistered)
                return;
            GlobalKeyEventListener.OnKeyPressed += OnGlobalShortcutPressed;
            EventRegistered = true;
        }

        protected virtual void UnregisterEvents()
        {
            try
            {


                if (!EventRegistered)
                    return;
                GlobalKeyEventListener.OnKeyPressed -= OnGlobalShortcutPressed;
                EventRegistered = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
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

            // A match clicks the button and marks the key as handled, so other listeners can see
            // it was consumed.
            if (!GlobalKeyEventListener.IsEqual(_globalShortCut, keys.KeyData)) return;

            PerformClick();
            keys.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Does nothing if already disposed; otherwise it unsubscribes before the base releases
            // the control.
            if (IsDisposed)
                return;

            UnregisterEvents();
            base.Dispose(disposing);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                // An early return in design mode, without an application instance, or after
                // disposal also skips base.OnHandleDestroyed.
                if (DesignMode || EvmeVioApplication.Instance == null)
                    return;

                if (IsDisposed)
                    return;

                UnregisterEvents();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
            base.OnHandleDestroyed(e);
        }
    }
}
