using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.GuiControls
{
    public class CustomerImportExportTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "evmevio-customerimport-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Customers exported to a CSV file by one installation are imported from that file by another
        /// (its own database), with their birthday and e-mail address.
        /// </summary>
        [Fact]
        public void ExportedCustomersAreImportedIntoAnotherDatabase()
        {
            string file = Path.Combine(_folder, "customers.csv");
            var exported = DesktopStart.CreateDomain<CustomerImportExportRun>().Export(Path.Combine(_folder, "first"), file);
            var result = DesktopStart.CreateDomain<CustomerImportExportRun>().Import(Path.Combine(_folder, "second"), file, "Erika", "Muster", "Max", "Beispiel");

            Assert.Equal(3, exported.Length);
            Assert.StartsWith("ID;KundenNr;Name;Vorname", exported[0]);
            Assert.Equal(new[] { "Erika|1970-05-17|erika@example.org", "Max|1985-11-02|" }, result.Imported);
        }
    }
}
