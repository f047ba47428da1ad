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

        /// <summary>
        /// A user's own CSV file (its own columns, no import id, no gender) is imported: a row whose date is no date
        /// keeps the default birthday (thirty years back), and a birthday in three days shows in the reminders.
        /// </summary>
        [Fact]
        public void OwnCsvFileIsImportedAndBirthdayIsReminded()
        {
            string file = Path.Combine(_folder, "own.csv");
            DateTime soon = DateTime.Today.AddDays(3).AddYears(-30), later = DateTime.Today.AddMonths(6).AddYears(-40);
            Directory.CreateDirectory(_folder);
            File.WriteAllLines(file, new[] { "Name;Vorname;Geburtstag;Email", "Sommer;Anna;" + soon.ToString("dd.MM.yyyy") + ";anna@example.org",
                "Winter;Bernd;31.02.1980;", "Herbst;Clara;" + later.ToString("dd.MM.yyyy") + ";" });

            var result = DesktopStart.CreateDomain<CustomerImportExportRun>().Import(Path.Combine(_folder, "data"), file,
                "Anna", "Sommer", "Bernd", "Winter", "Clara", "Herbst");

            Assert.Equal(new[] { "Anna|" + soon.ToString("yyyy-MM-dd") + "|anna@example.org", "Bernd|" + DateTime.Today.AddYears(-30).ToString("yyyy-MM-dd") + "|", "Clara|" + later.ToString("yyyy-MM-dd") + "|" }, result.Imported);
            Assert.Contains("birthday|Anna", result.Reminders);
        }

        /// <summary>
        /// A user's CSV file with two columns that both name one field (phone and landline) is imported.
        /// </summary>
        [Fact]
        public void FileWithTwoColumnsForOneFieldIsImported()
        {
            string file = Path.Combine(_folder, "phones.csv");
            Directory.CreateDirectory(_folder);
            File.WriteAllLines(file, new[] { "Name;Vorname;Geburtstag;Email;Telefon;Festnetz", "Sommer;Anna;17.05.1970;anna@example.org;030 1234;030 5678" });

            var result = DesktopStart.CreateDomain<CustomerImportExportRun>().Import(Path.Combine(_folder, "data"), file, "Anna", "Sommer");

            Assert.Equal(new[] { "Anna|1970-05-17|anna@example.org" }, result.Imported);
        }
    }
}
