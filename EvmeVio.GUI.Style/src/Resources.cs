/*
 * Opens a WPF pack-URI resource stream for a path in the application's own assembly, and returns
 * null whenever the lookup throws.
 */
using System;
using System.IO;
using System.Windows;

namespace EvmeVio.GUI.Style
{
    public static class Resources
    {
        public static Stream GetResourceStream(string componentUri)
        {
            try
            {
                return System.Windows.Application.GetResourceStream(new Uri(string.Format("pack://application:,,,/{0}", componentUri))).Stream;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
