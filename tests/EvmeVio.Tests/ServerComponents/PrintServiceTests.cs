using System;
using System.Collections.Generic;
using System.IO;
using EvmeVio.Components.PrintService;
using EvmeVio.Components.PrintService.Layouts;
using PdfSharp.Pdf.IO;
using Xunit;

namespace EvmeVio.Tests.ServerComponents
{
    public class PrintServiceTests
    {
        /// <summary>
        /// The layouts are read from Content/Printing/Layouts under the bin folder.
        /// </summary>
        private static string LayoutPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Content", "Printing", "Layouts");

        /// <summary>
        /// Shaped like the letter model the invoice service hands to the invoice layout.
        /// </summary>
        private static object InvoiceLetter(int items) => new
        {
            Sender = new { Company = "Studio GmbH", Street = "Hauptstr. 1", Zip = "10115", City = "Berlin", Name = "Anna", Phone = "", Email = "", Web = "" },
            Receiver = new { Name = "Max Muster", Company = "", Street = "Weg 2", Zip = "20095", City = "Hamburg", Country = "DE" },
            LetterDate = new DateTime(2024, 3, 1),
            Body = new
            {
                Invoice = new
                {
                    InvoiceNo = "RE-2024-0001",
                    DueDate = new DateTime(2024, 3, 15),
                    Amount = 119.0,
                    AmountNet = 100.0,
                    InvoiceItems = CreateItems(items)
                },
                TaxData = new[] { new { TaxRate = 0.19, Net = 100.0, Tax = 19.0, Gross = 119.0 } }
            }
        };

        private static List<object> CreateItems(int count)
        {
            var items = new List<object>();
            for (var i = 1; i <= count; i++)
                items.Add(new { Date = new DateTime(2024, 2, i % 28 + 1), Text = "Training " + i, Amount = 1.0, Unit = "h", PricePerUnit = 100.0, TaxRate = 0.19, Price = 100.0 });
            return items;
        }

        [Fact]
        public void InvoiceIsPrintedFromItsLayoutToAPdfFile()
        {
            using (var host = new ComponentHost(typeof(PrintServiceComponent)))
            {
                host.Start<PrintServiceComponent>();
                var file = Path.Combine(Path.GetTempPath(), "invoice-" + Guid.NewGuid() + ".pdf");
                try
                {
                    // Non-default top and bottom margins go through the print path.
                    var layout = new DefaultLayout(LayoutPath, "default") { Margin = new Margin { Top = 20, Bottom = 30 } };
                    using (var output = File.Create(file))
                        host.Context.GetPrintService().CreatePdf(layout, "invoice", InvoiceLetter(1), output);

                    // One invoice item fits on a single page.
                    using (var pdf = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                        Assert.Equal(1, pdf.PageCount);
                    var text = File.ReadAllText(file);
                    Assert.StartsWith("%PDF", text);
                    // The service's own page count must agree with PdfSharp's.
                    using (var pdf = File.OpenRead(file))
                        Assert.Equal(1, host.Context.GetPrintService().GetPdfPageCount(pdf));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void InvoiceTemplateRendersTheModelWithTheLayoutsFiltersAndStyle()
        {
            var html = new DefaultLayout(LayoutPath, "default").GetHtml("invoice", InvoiceLetter(2));

            Assert.Contains("Invoice RE-2024-0001", html);
            Assert.Contains("Training 2", html);
            // The tax rate 0.19 is shown as a percentage.
            Assert.Contains("19 %", html);
            // The expected amount is formatted with the current culture, so the layout must format
            // currency with that culture too.
            Assert.Contains(119.0.ToString("C"), html);
            // This text comes from the layout's style.
            Assert.Contains("border-collapse", html);
        }

        [Fact]
        public void TemplateErrorsAndMissingFilesAreReported()
        {
            var layout = new DefaultLayout(LayoutPath, "default");

            var missing = Assert.Throws<Exception>(() => layout.GetHtml("no-such-template", new { }));
            // The message text is matched exactly as the layout throws it.
            Assert.Contains("file does not exists", missing.InnerException.Message);
            var noStyle = Assert.Throws<Exception>(() => new DefaultLayout(LayoutPath, "nostyle").GetHtml("invoice", InvoiceLetter(1)));
            // Both failures arrive wrapped, and the cause is in the inner exception.
            Assert.Equal("Cannot render template", noStyle.InnerException.Message);
        }
    }
}
