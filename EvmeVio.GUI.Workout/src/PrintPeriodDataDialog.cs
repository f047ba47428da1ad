using System.Windows.Forms;

namespace EvmeVio.GUI.Workout
{
    /// <summary>
    /// Shows a period's evaluation page, which the program's own web service makes
    /// (getMesoDetails, getMakroDetails), in a browser view.
    /// </summary>
    public class PrintPeriodDataDialog : UserControl
    {
        private readonly WebBrowser _browser = new WebBrowser { Dock = DockStyle.Fill };

        public PrintPeriodDataDialog()
        {
            Controls.Add(_browser);
        }

        public void NavigateTo(string url)
        {
            _browser.Navigate(url);
        }
    }
}
