/*
 * Hook called with a WPF window when its source is initialized.
 */
using System;

namespace EvmeVio.GUI.Controls.LovelyGui
{
    public interface IWindowBlurEffect
    {
        void OnSourceInitialized(System.Windows.Window that, EventArgs e);
    }
}
