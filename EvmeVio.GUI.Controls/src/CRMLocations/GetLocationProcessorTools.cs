using System.IO;
using System.Web;
using System.Xml;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.CRMLocations
{
    internal static class GetLocationProcessorTools
    {
        /// <summary>
        /// Writes a text to the xml as multiple lines separated by a linebreak.
        /// </summary>
        internal static void WriteTextAsLines(XmlWriter writer, string text)
        {
            // Each line becomes its own line element. CR, LF and CRLF all split lines, and empty
            // text writes nothing.
            using (StringReader sr = new StringReader(text))
            {
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    writer.WriteElementString("line", line);
                }
            }
        }
    }
}
