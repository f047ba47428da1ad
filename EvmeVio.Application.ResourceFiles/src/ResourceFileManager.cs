/*
 * Opens resources embedded under this class's namespace: XSLT files go through the localizing
 * transform before they are returned, while JavaScript files come back unchanged.
 */
using System.IO;

namespace EvmeVio.Application.ResourceFiles
{
    public class ResourceFileManager
    {
        public static Stream GetLocalizedXsltFileStream(string file)
        {
            var stream = typeof(ResourceFileManager).Assembly
                .GetManifestResourceStream(typeof(ResourceFileManager), $"Xslt.{file}");

            // A missing resource gives null rather than an exception.
            return stream != null ? XsltLocalizer.LocalizeStream(stream) : null;
        }

        public static Stream GetJavascriptFileStream(string file)
        {
            return typeof(ResourceFileManager).Assembly
                .GetManifestResourceStream(typeof(ResourceFileManager), $"javascript.{file}");
        }
    }
}
