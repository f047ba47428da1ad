using System;

namespace EvmeVio.Installation.DataImport
{
    /// <summary>
    /// Start of the configuration import: shows the import form the installer opens.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new ConfigurationImportForm());
        }
    }
}
