/*
 * Renders statistics XML to output bytes with the XSLT named by the current print template's
 * StatisticsTemplate. The stylesheet is read as UTF-8 and ProcessURLPath is applied to its text
 * before compiling. Loading with a null XmlResolver leaves external references unresolved. The
 * XML, images and compiled transform then go to the inherited DoRenderProcess.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using EvmeVio.Application.Printing;

namespace EvmeVio.Application.Statistics
{
    public class StatisticsPrintEngine : PrintEngine
    {
        /// <summary>
        /// Passing false means this encoding writes no byte-order mark; here it is used only for
        /// reading.
        /// </summary>
        private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        public byte[] RenderStatistics(string xmlData, Dictionary<string, Image> images)
        {
            string xslPath = ApplicationHelperTools.ProcessPath(EvmeVioApplication.Instance.Printing.GetPrintTemplate().StatisticsTemplate);
            XslCompiledTransform transformer = new XslCompiledTransform();
            using (var sr = new StreamReader(xslPath, Utf8))
            {
                var xslTemplate = sr.ReadToEnd();
                xslTemplate = ApplicationHelperTools.ProcessURLPath(xslTemplate);
                transformer.Load(new XmlTextReader(new StringReader(xslTemplate)) { XmlResolver = null });
            }
            return DoRenderProcess(xmlData, images, transformer);
        }
    }
}
