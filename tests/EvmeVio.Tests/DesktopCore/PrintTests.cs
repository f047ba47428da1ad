using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Printing;
using Xunit;

namespace EvmeVio.Tests.DesktopCore
{
    public class PrintTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-desktopprint-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void SummaryIsPrintedThroughTheProgramsTemplateAndStored()
        {
            string pdfFile = Path.Combine(Path.GetTempPath(), "evmevio-print-" + Guid.NewGuid().ToString("N") + ".pdf");
            string stored = DesktopStart.CreateDomain<Printer>().PrintSummary(_dataFolder,
                "<summary><koerper><property name=\"Gewicht\">72 kg</property></koerper><remarks type=\"0\">Rücken stärken</remarks></summary>", pdfFile);

            string text = PdfText.Read(File.ReadAllBytes(pdfFile));
            File.Delete(pdfFile);
            Assert.Contains("Erika Muster", text);
            Assert.Contains("Eingangscheck", text);
            Assert.Contains("Gewicht: 72 kg", text);
            Assert.Contains("Rücken stärken", text);
            Assert.Equal("stored", stored);
        }

        /// <summary>Prints in the started program's domain (behind the licence check, on a German machine) as a check's summary print does.</summary>
        public class Printer : MarshalByRefObject
        {
            public string PrintSummary(string dataFolder, string xml, string pdfFile)
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                var application = DesktopStart.CreateApplication(dataFolder, new StartResult());
                BehindLicenceCheck.Enter(application);
                try
                {
                    var customer = new Customer { GivenName = "Erika", Name = "Muster", Birthday = new DateTime(1980, 5, 1) };
                    var check = new Check { Title = "Eingangscheck", CheckDate = DateTime.Today };
                    check.Internal.CheckID = EvmeVio.Application.ApplicationHelperTools.CreateId();
                    int session = application.Datalayer.OpenSession();
                    try { customer.CreateDbEntry(session); }
                    finally { application.Datalayer.CloseSession(session); }

                    var engine = new DefaultPrintEngine(customer, null, check, null);
                    var pdf = engine.RenderSummary(xml, new Dictionary<string, Image> { { "customer.image", new Bitmap(1, 1) } });
                    File.WriteAllBytes(pdfFile, pdf);
                    // Stored where the printing setting says (the database), then loaded as the document view loads it.
                    string id = application.Printing.SavePDFToDatabase(PrintType.Summary, check.Title, check, customer, null, pdf);
                    int readSession = application.Datalayer.OpenSession();
                    try { return application.Printing.LoadPDFData(readSession, id) != null && application.Printing.GetDocumentInfos(id)?.DocumentTitle == check.Title ? "stored" : "not stored"; }
                    finally { application.Datalayer.CloseSession(readSession); }
                }
                finally
                {
                    ((IDisposable)application).Dispose();
                }
            }
        }
    }
}
