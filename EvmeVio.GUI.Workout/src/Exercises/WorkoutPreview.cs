using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;

namespace EvmeVio.GUI.Workout.Exercises
{
    /// <summary>
    /// Shows a printed plan: the PDF stored under the print's document id, in a browser view as the
    /// customer's document view shows its documents.
    /// </summary>
    public class WorkoutPreview : UserControl
    {
        private readonly WebBrowser _browser = new WebBrowser { Dock = DockStyle.Fill };

        public WorkoutPreview()
        {
            Controls.Add(_browser);
        }

        public void SetDocument(string id)
        {
            byte[] data = EvmeVioApplication.Instance.Printing.LoadPDFData(id);
            if (data == null || data.Length == 0)
                return;
            string path = Path.Combine(Path.GetTempPath(), id + ".pdf");
            File.WriteAllBytes(path, data);
            _browser.Navigate(path + "#zoom=100");
        }
    }
}
