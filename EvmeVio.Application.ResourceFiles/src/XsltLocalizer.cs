/*
 * Runs an embedded localizing stylesheet over a given XSLT stream and returns the result as an
 * in-memory stream. LocalizationXslExtension is registered under the evmevio:localizer namespace
 * so the stylesheet can call its methods.
 */
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace EvmeVio.Application.ResourceFiles
{
    public static class XsltLocalizer
    {
        internal static Stream LocalizeStream(Stream stream)
        {
            var transform = new XslCompiledTransform();
            var xslt = new XmlDocument();
            xslt.Load(typeof(XsltLocalizer).Assembly
                .GetManifestResourceStream(typeof(XsltLocalizer), "XsltLocalizerTransform.xslt"));
            transform.Load(xslt);

            var outputStream = new MemoryStream();
            var argList = new XsltArgumentList();
            argList.AddExtensionObject("evmevio:localizer", new LocalizationXslExtension());
            transform.Transform(new XmlTextReader(stream), argList, outputStream);
            outputStream.Flush();
            // Rewinds the stream so callers read the transformed XML from the start rather than
            // from its end.
            outputStream.Seek(0, SeekOrigin.Begin);
            return outputStream;
        }
    }
}
