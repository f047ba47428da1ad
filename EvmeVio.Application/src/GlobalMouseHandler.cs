/*
 * Tracks which registered control the cursor is over and dispatches enter, move, leave and
 * left-button callbacks to it, as an application-wide Windows Forms message filter. Callers
 * register per-event callbacks per control in a dictionary keyed by control. PreFilterMessage
 * reads the screen cursor position on each mouse message: moves update ActiveControl through
 * TryHandleMouseMove, and button messages go to whatever ActiveControl is then. It never consumes
 * a message. Static helpers separately find the deepest visible child under a point or under the
 * cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

using System.Windows.Forms;

namespace EvmeVio.Application
{
    public class GlobalMouseHandler : IMessageFilter
    {
        #region Static Accessors & Fields

        /// <summary>
        /// Receives exceptions thrown by callbacks during mouse-move handling, which are logged
        /// rather than rethrown.
        /// </summary>
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static GlobalMouseHandler _instance;

        /// <summary>
        /// The first access creates the single shared handler; later accesses return that same
        /// object.
        /// </summary>
        public static GlobalMouseHandler Instance => _instance ?? (_instance = new GlobalMouseHandler());

        #endregion


        #region Properties

        // Active Control is the control whose occupied area we are currently in

        public Control ActiveControl { get; private set; }

        #endregion


        #region instance Fields

        // a dictionary of all registered controls and their functions

        private readonly Dictionary<Control, Dictionary<MouseEventType, Action<object, MouseEventArgs>>> _events =
            new Dictionary<Control, Dictionary<MouseEventType, Action<object, MouseEventArgs>>>();

        #endregion


        #region Members

        public void AddMouseEnterCheck(Control control, Action<object, MouseEventArgs> eventHandler)
        {
            AddCheck(control, MouseEventType.MouseEnter, eventHandler);
        }

        public void AddMouseMoveCheck(Control control, Action<object, MouseEventArgs> eventHandler)
        {
            AddCheck(control, MouseEventType.MouseMove, eventHandler);
        }

        public void AddMouseLeftButtonDownCheck(Control control, Action<object, MouseEventArgs> eventHandler)
        {
            AddCheck(control, MouseEventType.MouseLeftButtonDown, eventHandler);
        }

        public void AddMouseLeftButtonUpCheck(Control control, Action<object, MouseEventArgs> eventHandler)
        {
            AddCheck(control, MouseEventType.MouseLeftButtonUp, eventHandler);
        }

        /// <summary>
        /// Reuses the control's existing callback map, so one control can hold several event types;
        /// registering the same event type again replaces the earlier callback rather than adding
        /// to it.
        /// </summary>
        public void AddCheck(Control control, MouseEventType eventType, Action<object, MouseEventArgs> eventHandler)
        {
            var handlerDictionary = new Dictionary<MouseEventType, Action<object, MouseEventArgs>>();

            if (_events.ContainsKey(control))
            {
                handlerDictionary = _events[control];
            }

            handlerDictionary[eventType] = eventHandler;
            // For a new control this inserts its map; for a known control it stores back the same
            // map.
            _events[control] = handlerDictionary;
        }

        public void RemoveControl(Control control)
        {
            if (_events.ContainsKey(control))
            {
                // Clearing ActiveControl here matters: button messages index
                // _events[ActiveControl], which would throw KeyNotFoundException once the key is
                // gone.
                if (control == ActiveControl)
                {
                    ActiveControl = null;
                }

                _events.Remove(control);
            }
        }

        #endregion


        #region Interface Members

        /// <summary>
        /// Positions come from Control.MousePosition in screen coordinates, not from the message
        /// itself, so every MouseEventArgs built here carries screen coordinates.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            var cursorPossition = Control.MousePosition;

            switch (m.Msg)
            {
                case 0x200://WM_MOUSEMOVE
                    HandleMouseMove(cursorPossition);
                    break;

                case 0x201://WM_LBUTTONDOWN
                    // The comparison is true both when ActiveControl is null (null != false) and
                    // when it is disposed.
                    if (ActiveControl?.IsDisposed != false)
                    {
                        //if there is no active control or the active control has already been disposed do nothing
                        return false;
                    }

                    // Button callbacks receive the handler itself as sender, whereas enter and
                    // most move callbacks receive the control.
                    if (_events[ActiveControl].ContainsKey(MouseEventType.MouseLeftButtonDown))
                    {
                        //active control has somethingsubscribed write there
                        _events[ActiveControl][MouseEventType.MouseLeftButtonDown](this,
                            new MouseEventArgs(MouseButtons.Left, 0, cursorPossition.X, cursorPossition.Y, 0));
                    }
                    break;
                case 0x202://WM_LBUTTONUP
                    // Only null is checked here, so a disposed but still active control still gets
                    // its button-up callback.
                    if (ActiveControl == null)
                    {
                        //if there is no active control do nothing
                        return false;
                    }

                    if (_events[ActiveControl].ContainsKey(MouseEventType.MouseLeftButtonUp))
                    {
                        //active control has somethingsubscribed write there
                        _events[ActiveControl][MouseEventType.MouseLeftButtonUp](this,
                            new MouseEventArgs(MouseButtons.Left, 0, cursorPossition.X, cursorPossition.Y, 0));
                    }

                    break;
            }

            // Returning false lets every message continue on to its normal target.
            return false;
        }

        #endregion


        #region Helpers

        /// <summary>
        /// pos is in the container's client coordinates, while child.Bounds is in the same space.
        /// The recursion shifts the point by the child's Left and Top: a child at (10,20) hit at
        /// (15,25) is searched with (5,5). The first visible child in Controls order that contains
        /// the point wins. When no grandchild matches, that child itself is returned. Null means no
        /// child covers the point.
        /// </summary>
        public static Control FindControlAtPoint(Control container, Point pos)
        {
            foreach (Control child in container.Controls)
            {
                if (!child.Visible)
                {
                    continue;
                }

                if (!child.Bounds.Contains(pos))
                {
                    continue;
                }

                var deeper = FindControlAtPoint(child, new Point(pos.X - child.Left, pos.Y - child.Top));
                return deeper != null ? deeper : child;
            }

            return null;
        }

        /// <summary>
        /// form.Bounds is in screen coordinates, so the cursor is first checked against the whole
        /// form, then converted to client coordinates for the child search. Any exception yields
        /// null.
        /// </summary>
        public static Control FindControlAtCursor(Form form)
        {
            try
            {
                var cursorPos = Cursor.Position;

                return form.Bounds.Contains(cursorPos)
                    ? FindControlAtPoint(form, form.PointToClient(Cursor.Position))
                    : null;

            } catch(Exception){
                //so we just swallow it
                return null;
            }
        }

        /// <summary>
        /// Catching here keeps an exception from a callback out of the message filter; it is logged
        /// instead.
        /// </summary>
        private void HandleMouseMove(Point mousePosition)
        {
            try
            {
                TryHandleMouseMove(mousePosition);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// A full scan runs only when there is no active control or the cursor has left it; while
        /// it stays inside, only that control's move callback fires.
        /// </summary>
        private void TryHandleMouseMove(Point mousePosition)
        {
            if (ActiveControl == null || !IsOverControl(mousePosition, ActiveControl))
            {
                var eventControls = _events.Keys.Where(c => c.Enabled);

                foreach (var control in eventControls)
                {
                    if (!IsOverControl(mousePosition, control))
                    {
                        continue;
                    }

                    // On a change, the new control's enter callback fires before the old control's
                    // leave callback, and that leave callback receives the new control as sender.
                    if (control != ActiveControl)
                    {
                        if (_events[control].ContainsKey(MouseEventType.MouseEnter))
                        {
                            //Active Control has changed and Control has subscribed write there
                            _events[control][MouseEventType.MouseEnter](control,
                                new MouseEventArgs(MouseButtons.None, 0, mousePosition.X, mousePosition.Y, 0));
                        }

                        //..we changed the active control so the old one just left
                        if (ActiveControl != null && _events[ActiveControl].ContainsKey(MouseEventType.MouseLeft))
                        {
                            _events[ActiveControl][MouseEventType.MouseLeft](control,
                                new MouseEventArgs(MouseButtons.None, 0, mousePosition.X, mousePosition.Y, 0));
                        }

                        ActiveControl = control;
                    }

                    // The loop does not stop at the first hit. With two overlapping registered
                    // controls under the cursor, both receive move callbacks, and ActiveControl
                    // ends as the last one in dictionary order after the earlier one got enter and
                    // then leave.
                    if (_events[control].ContainsKey(MouseEventType.MouseMove))
                    {
                        //mouse is moving over the current control and the control 
                        //has soemthing to write there
                        _events[control][MouseEventType.MouseMove](control,
                            new MouseEventArgs(MouseButtons.None, 0, mousePosition.X, mousePosition.Y, 0));
                    }
                }

                // Reached when no enabled registered control contains the cursor. The old control
                // gets leave with itself as sender and is cleared, so the next move scans again.
                if (ActiveControl != null && !IsOverControl(mousePosition, ActiveControl))
                {
                    //pointer is over no registered control, so the old one just left
                    if (_events[ActiveControl].ContainsKey(MouseEventType.MouseLeft))
                    {
                        _events[ActiveControl][MouseEventType.MouseLeft](ActiveControl,
                            new MouseEventArgs(MouseButtons.None, 0, mousePosition.X, mousePosition.Y, 0));
                    }

                    ActiveControl = null;
                }
            }
            else if (_events[ActiveControl].ContainsKey(MouseEventType.MouseMove))
            {
                //mouse is moving over the current control and the control has soemthing to write there
                _events[ActiveControl][MouseEventType.MouseMove](this,
                    new MouseEventArgs(MouseButtons.None, 0, mousePosition.X, mousePosition.Y, 0));
            }
        }

        /// <summary>
        /// Null or disposed controls count as not under the cursor, so PointToClient is never
        /// called on a disposed control. Only the client area counts, not borders or other
        /// non-client parts.
        /// </summary>
        private static bool IsOverControl(Point point, Control control)
        {
            if (control == null || control.IsDisposed)
            {
                return false;
            }

            // PointToClient turns the screen point into client coordinates, which are then tested
            // against ClientRectangle, which is in the same client coordinates.
            return control.ClientRectangle.Contains(control.PointToClient(point));
        }

        #endregion
    }
}
