/*
 * Disposes every child control, walking from the last index down so removals during disposal don't
 * shift unvisited indices, then clears the collection.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls
{
    public static class ControlCollectionExtensions
    {
        public static void ClearAndDispose(this Control.ControlCollection controlCollection)
        {
            for (int i = controlCollection.Count - 1; i >= 0; i--)
            {
                controlCollection[i].Dispose();
            }

            controlCollection.Clear();
        }
    }
}
