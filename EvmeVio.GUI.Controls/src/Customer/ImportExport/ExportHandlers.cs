using System.Collections.Generic;
using EvmeVio.Application.Tools.CSV;

namespace EvmeVio.GUI.Controls.Customer.ImportExport
{
    /// <summary>
    /// Writes the exported customers to a CSV file (header row and one row per customer).
    /// </summary>
    internal class CsvExportHandler : IExportHandler<Application.DataObjects.Customer>
    {
        public void Export(string descriptor, IEnumerable<Application.DataObjects.Customer> entities)
        {
            CustomerCsvFileWriter.CreateCsvFile(descriptor, entities);
        }
    }

    /// <summary>
    /// Writes the exported customers to a text file.
    /// </summary>
    internal class TxtExportHandler : IExportHandler<Application.DataObjects.Customer>
    {
        public void Export(string descriptor, IEnumerable<Application.DataObjects.Customer> entities)
        {
            CustomerCsvFileWriter.CreateTxtFile(descriptor, entities);
        }
    }
}
