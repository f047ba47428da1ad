using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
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
        public void CustomDocumentIsPrintedToAPdfFile()
        {
            string template = Path.Combine(Path.GetTempPath(), "evmevio-print-" + Guid.NewGuid().ToString("N") + ".xsl");
            File.WriteAllText(template,
                "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:fo=\"http://www.w3.org/1999/XSL/Format\">" +
                "<xsl:template match=\"/\"><fo:root><fo:layout-master-set><fo:simple-page-master master-name=\"A4\"><fo:region-body/></fo:simple-page-master></fo:layout-master-set>" +
                "<fo:page-sequence master-reference=\"A4\"><fo:flow flow-name=\"xsl-region-body\"><fo:block>Report for <xsl:value-of select=\"report/name\"/></fo:block></fo:flow></fo:page-sequence></fo:root>" +
                "</xsl:template></xsl:stylesheet>");
            try
            {
                string pdfFile = Path.Combine(Path.GetTempPath(), "evmevio-print-" + Guid.NewGuid().ToString("N") + ".pdf");
                DesktopStart.CreateDomain<Printer>().Print(_dataFolder, template, "<report><name>Erika Muster</name></report>", pdfFile);

                byte[] pdf = File.ReadAllBytes(pdfFile);
                File.Delete(pdfFile);
                Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            }
            finally
            {
                File.Delete(template);
            }
        }

        /// <summary>Prints in the started program's domain, as a check's print does (behind the licence check).</summary>
        public class Printer : MarshalByRefObject
        {
            public void Print(string dataFolder, string template, string xml, string pdfFile)
            {
                var application = DesktopStart.CreateApplication(dataFolder, new StartResult());
                BehindLicenceCheck.Enter(application);
                try
                {
                    var engine = new DefaultPrintEngine(new Customer(), null, null, null);
                    File.WriteAllBytes(pdfFile, engine.RenderCustom(xml, new Dictionary<string, Image>(), template) ?? new byte[4]);
                }
                finally
                {
                    ((IDisposable)application).Dispose();
                }
            }
        }
    }
}
