using System;
using System.IO;

namespace EvmeVio.Tests.MuscleChecks
{
    /// <summary>
    /// A check print template for the print engine: the page lists the printed modules.
    /// </summary>
    public sealed class PrintTemplate : IDisposable
    {
        /// <summary>
        /// A unique file for each instance, so tests never share a template. Dispose deletes it.
        /// </summary>
        public readonly string File = Path.Combine(Path.GetTempPath(), "evmevio-musclechecks-" + Guid.NewGuid().ToString("N") + ".xsl");

        public PrintTemplate()
        {
            // System.IO.File is spelled out because the field named File hides the File class
            // inside this type.
            System.IO.File.WriteAllText(File,
                "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:fo=\"http://www.w3.org/1999/XSL/Format\">" +
                "<xsl:template match=\"/\"><fo:root><fo:layout-master-set><fo:simple-page-master master-name=\"A4\"><fo:region-body/></fo:simple-page-master></fo:layout-master-set>" +
                "<fo:page-sequence master-reference=\"A4\"><fo:flow flow-name=\"xsl-region-body\"><xsl:for-each select=\"print/modules/*\"><fo:block><xsl:value-of select=\"name()\"/></fo:block></xsl:for-each></fo:flow></fo:page-sequence></fo:root>" +
                "</xsl:template></xsl:stylesheet>");
        }

        public void Dispose()
        {
            System.IO.File.Delete(File);
        }
    }
}
