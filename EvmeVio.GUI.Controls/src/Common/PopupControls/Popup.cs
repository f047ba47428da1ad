using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.PopupControls
{
    /// <summary>
    /// Drop-down window that shows one control (its content) at a screen point or under a control,
    /// sized to the content. With AutoClose it closes when the user clicks elsewhere; Closed tells
    /// the caller. The animation settings are kept for the caller; the window opens without effect.
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        private readonly ToolStripControlHost _host;

        public Popup(Control content)
        {
            if (content == null)
                throw new ArgumentNullException("content");
            Content = content;
            AutoSize = false;
            DoubleBuffered = true;
            ResizeRedraw = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            ShowingAnimation = PopupAnimations.SystemDefault;
            HidingAnimation = PopupAnimations.None;
            AnimationDuration = 100;
            _host = new ToolStripControlHost(content)
            {
                AutoSize = false,
                Padding = Padding.Empty,
                Margin = Padding.Empty
            };
            Items.Add(_host);
            Size = content.Size;
            content.SizeChanged += (sender, args) => Size = content.Size;
        }

        /// <summary>
        /// A popup that stays open until the caller closes it (no close on a click elsewhere).
        /// </summary>
        public Popup(Control content, bool keepOpen) : this(content)
        {
            AutoClose = !keepOpen;
        }

        public Control Content { get; private set; }

        public PopupAnimations ShowingAnimation { get; set; }

        public PopupAnimations HidingAnimation { get; set; }

        public int AnimationDuration { get; set; }

        /// <summary>
        /// Whether the content gets the focus when the popup opens.
        /// </summary>
        public bool FocusOnOpen { get; set; }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_host != null && Content != null)
            {
                _host.Size = Size;
                Content.Size = Size;
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            if (FocusOnOpen)
                Content.Focus();
        }

        /// <summary>
        /// Opens the popup under the given control, left-aligned with it.
        /// </summary>
        public void Show(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            Show(control, new Point(0, control.Height));
        }

        /// <summary>
        /// Opens the popup under the given screen area, left-aligned with it.
        /// </summary>
        public void Show(Rectangle area)
        {
            Show(new Point(area.Left, area.Bottom));
        }
    }
}
