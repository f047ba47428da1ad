// Plain stand-in for the ActiveX wrapper of the Shockwave Flash player: there is no Flash player
// here, so the control keeps the movie and its variables and shows the movie address as text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string _movie;

        /// <summary>
        /// The saved state of the ActiveX control; kept only, as there is no control to restore.
        /// </summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Variables handed to the movie, as a query string ("a=1&amp;b=2").
        /// </summary>
        public string FlashVars { get; set; }

        /// <summary>
        /// Address of the movie to play.
        /// </summary>
        public string Movie
        {
            get { return _movie; }
            set
            {
                _movie = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            if (!string.IsNullOrEmpty(_movie))
            {
                TextRenderer.DrawText(e.Graphics, _movie, Font, ClientRectangle, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            base.OnPaint(e);
        }
    }
}
