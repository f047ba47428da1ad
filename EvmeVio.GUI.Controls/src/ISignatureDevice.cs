using System;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Interface of a signature device
    /// </summary>
    public interface ISignatureDevice
    {

        /// <summary>
        /// Run a dialog test
        /// </summary>
        /// <param name="text">Text to display in the dialog</param>
        /// <param name="result">Result function</param>
        /// <param name="finished">Dialog finished event function</param>
        /// <param name="error">Error function</param>
        void RunDialogTextTest(string text, Action<int> result, Action<int> finished, Action<string, int, string> error);
    }
}
