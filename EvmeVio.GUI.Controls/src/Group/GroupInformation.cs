/*
 * Draws one line of information text on a dark background and repaints whenever the text changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Group
{
    public partial class GroupInformation : Control
    {
        private string _infotext = string.Empty;

        public string Infotext
        {
            get => _infotext;
            set
            {
                // Null is stored as an empty string, so OnPaint never receives null. Invalidate
                // queues a repaint that shows the new text.
                _infotext = value ?? string.Empty;
                Invalidate();
            }
        }

        public GroupInformation()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var fullArea = new Rectangle(0, 0, Width, Height);
            GUITools.DrawBackgroundBlackStyle(pe.Graphics, fullArea, false);

            // The text band is inset 10 pixels and is always 40 pixels high. For a control 200
            // pixels wide, it spans x from 10 to 190 and y from 10 to 50.
            var textArea = new Rectangle(10, 10, Width - 20, 40);
            GUITools.DrawText(pe.Graphics, textArea, ContentAlignment.MiddleLeft, _infotext, Font, true, GUITools.GetColor(EvmeVioColors.DefaultText), GUITools.GetColor(EvmeVioColors.Background));
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is released only on an explicit
            // dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
