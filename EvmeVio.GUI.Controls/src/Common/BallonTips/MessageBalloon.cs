using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Common.BallonTips
{
    /// <summary>
    /// A balloon tip window: a borderless, top-most window outside the task bar that stands over
    /// the control it points at. The anamnesis screen hides it when it closes (Hide).
    /// </summary>
    public class MessageBalloon : Form
    {
        public MessageBalloon()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
        }
    }
}
