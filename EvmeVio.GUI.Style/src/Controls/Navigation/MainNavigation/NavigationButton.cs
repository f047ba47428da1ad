namespace EvmeVio.GUI.Style.Controls.Navigation.MainNavigation
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Entry of the main menu, drawn by the navigation renderer: grey text, the product colour on
    /// hover and when active, and a bar under the text of the active entry.
    /// </summary>
    public class NavigationButton : Control
    {
        private bool _isActive;
        private bool _isMouseOver;

        public NavigationButton()
        {
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Id of the main menu item the button stands for.
        /// </summary>
        public string ItemId { get; set; }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                this.Invalidate();
            }
        }

        public bool IsMouseOver
        {
            get { return _isMouseOver; }
            private set
            {
                _isMouseOver = value;
                this.Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.IsMouseOver = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.IsMouseOver = false;
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EvmeVioRenderer.NavigationRenderer.RenderNavigationButton(this, e.Graphics, this.IsMouseOver, this.IsActive, this.Enabled);
            base.OnPaint(e);
        }
    }
}
