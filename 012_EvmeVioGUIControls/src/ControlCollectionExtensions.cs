using System.Windows.Forms;

namespace EvmeVio.GUI.Controls
{
    public static class ControlCollectionExtensions
    {
        /// <summary>
        /// Disposes each child, then empties the collection; disposed controls can't be shown
        /// again.
        /// </summary>
        public static void ClearAndDispose(this Control.ControlCollection controlCollection)
        {
            foreach (var control in controlCollection)
            {
                ((Control) control).Dispose();
            }

            controlCollection.Clear();
        }
    }
}
