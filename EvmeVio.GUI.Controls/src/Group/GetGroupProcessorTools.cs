/*
 * Writes text into XML as one element named line per text line, accepting any line-break style;
 * empty text writes no element.
 */
using System.IO;
using System.Xml;

namespace EvmeVio.GUI.Controls.Group {

    internal static class GetGroupProcessorTools {

        internal static void WriteTextAsLines(XmlWriter writer, string text) {
            using (StringReader reader = new StringReader(text)) {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    writer.WriteElementString("line", line);
                }
            }
        }
    }
}
