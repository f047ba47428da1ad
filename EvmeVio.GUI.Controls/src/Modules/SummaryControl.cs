/*
 * Scrollable host for the summary view. It creates the SummaryController, which registers itself
 * as the static instance, and docks one SummaryPaintControl at the top. The paint control calls
 * Paint and sets its own height to the returned value, so AutoScroll shows a scrollbar once the
 * content is taller than this control. Mouse events on the paint control go to the controller.
 * Disposing this control disposes the controller, which clears the static instance if it is still
 * this one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Modules
{
    public partial class SummaryControl : UserControl
    {
        private readonly SummaryController _controller;
        private readonly SummaryPaintControl _paintControl;

        public SummaryControl()
        {
            InitializeComponent();
            _controller = new SummaryController(this);
            AutoScroll = true;
            _paintControl = new SummaryPaintControl(this);
            _paintControl.Left = 0;
            _paintControl.Top = 0;
            _paintControl.Width = Width;
            _paintControl.Height = 25;
            _paintControl.Dock = DockStyle.Top;
            _paintControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _paintControl.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            Controls.Add(_paintControl);
            _paintControl.MouseMove += _paintControl_MouseMove;
            _paintControl.MouseClick += _paintControl_MouseClick;
            Disposed += SummaryControl_Disposed;
        }

        void _paintControl_MouseClick(object sender, MouseEventArgs e)
        {
            _controller.MouseClick(sender,e);
        }

        void _paintControl_MouseMove(object sender, MouseEventArgs e)
        {
            _controller.MouseMove(sender,e);
        }

        internal int Paint(Graphics g)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The rectangle only supplies the width used for headline bands. The returned total
            // height becomes the paint control's new height.
            return _controller.Paint(g, new Rectangle(0, 0, _paintControl.Width, _paintControl.Height));
        }

        private void SummaryControl_Disposed(object sender, System.EventArgs e)
        {
            _controller.Dispose();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
        }
    }
}
