using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls
{
    /// <summary>
    /// Rich text box that tells when its end has come into view, e.g. so that a disclaimer counts
    /// as read once the user has scrolled to its bottom.
    /// </summary>
    public class ExtendedRichtTextBox : RichTextBox
    {
        private bool _bottomReached;

        /// <summary>
        /// Raised once the last character is visible; again only after the text changed.
        /// </summary>
        public event EventHandler ScrolledToBottom;

        /// <summary>
        /// True when the position of the last character lies within the visible client area.
        /// </summary>
        public bool IsScrolledToBottom
        {
            get { return GetPositionFromCharIndex(Math.Max(0, TextLength - 1)).Y < ClientSize.Height; }
        }

        protected virtual void OnScrolledToBottom()
        {
            if (ScrolledToBottom != null)
                ScrolledToBottom(this, EventArgs.Empty);
        }

        private void CheckBottom()
        {
            if (_bottomReached || !IsHandleCreated || !IsScrolledToBottom)
                return;
            _bottomReached = true;
            OnScrolledToBottom();
        }

        protected override void OnVScroll(EventArgs e)
        {
            base.OnVScroll(e);
            CheckBottom();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _bottomReached = false;
            base.OnTextChanged(e);
            CheckBottom();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            CheckBottom();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            CheckBottom();
        }
    }
}
