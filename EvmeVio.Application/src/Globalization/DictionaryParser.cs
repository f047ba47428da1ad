/*
 * Loads one localization dictionary, either an embedded assembly resource or a file on disk, into
 * a flat map from dotted keys to strings. Both entry points open a stream and pass it to
 * ReadFromStream, which walks an XmlReader checked against the embedded Dictionary.xsd schema. The
 * reader loop tracks the current key prefix as a plain string: a dictionary element resets it to
 * its name, nested group elements append to it, and group end tags strip the last segment again.
 * Any read, validation or duplicate-key failure comes out as an exception naming the resource or
 * file.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace EvmeVio.Application.Globalization
{
    internal class DictionaryParser
    {	

        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(DictionaryParser));

        internal static Dictionary<string, string> ReadDictionaryRessource(string ressource, Encoding encoding)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // GetManifestResourceStream takes the full manifest name; a name it does not know
                // yields a null stream, which then fails when the reader is built and is wrapped
                // below like any other error.
                using (Stream fs = typeof(GlobalizationManager).Assembly.GetManifestResourceStream(ressource))
                {
                    ReadFromStream(encoding, fs, dic);
                }
            }
            catch (System.Exception e)
            {
                // Wrapping keeps the resource name in the message, while the original cause, such
                // as a schema or duplicate-key error, stays in InnerException.
                throw new System.Exception("Cannot read Dictionary: " + ressource, e);
            }
            return dic;
        }
         
        internal static Dictionary<string, string> ReadDictionaryFile(string filename, Encoding encoding)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // FileMode.Open throws if the file does not exist; that error is wrapped with the
                // file name as well.
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    ReadFromStream(encoding, fs, dic);
                }
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Cannot read Dictionary: " + filename, e);
            }
            return dic;
        }


        private static void ReadFromStream(Encoding encoding, Stream fs, Dictionary<string, string> dic)
        {
            XmlReader reader = CreateDictionaryReader(fs, encoding);

            string group = "";

            bool more = reader.Read();
            while (more)
            {
                // Decided before processing, because ProcessElement reads a string element with
                // ReadElementContentAsString, which already moves the reader past its end tag onto
                // the next node.
                bool consumed = reader.NodeType == XmlNodeType.Element && reader.Name == "string";
                if (reader.NodeType == XmlNodeType.Element)
                    group = ProcessElement(dic, reader, group);
                else if (reader.NodeType == XmlNodeType.EndElement)
                    group = ProcessEndElement(reader, group);
                // After a string element the reader already stands on an unread node, so calling
                // Read again would skip it, for example a sibling string or a group end tag; only
                // EOF is checked in that case.
                more = consumed ? !reader.EOF : reader.Read();
            }
        }
         

        private static string ProcessEndElement(XmlReader reader, string group)
        {
            // Only group end tags change the prefix; the dictionary end tag is ignored. Example:
            // 'Main.Errors.Io.' loses its trailing dot to 'Main.Errors.Io' and is cut after the
            // last dot to 'Main.Errors.'; 'Main.' becomes '' because no dot is left after
            // trimming.
            if (reader.Name == "group")
            {
                if (group.EndsWith("."))
                    group = group.Substring(0, group.Length - 1);

                if (group.LastIndexOf(".") > -1)
                    group = group.Substring(0, group.LastIndexOf(".") + 1);
                else
                    group = "";
            }
            return group;
        }

        private static string ProcessElement(Dictionary<string, string> dic, XmlReader reader, string group)
        {
            switch (reader.Name)
            {
                // A dictionary element replaces the prefix entirely, so every key starts with that
                // element's name attribute.
                case "dictionary":
                    group = reader.GetAttribute("name") + ".";
                    if (_logger.IsInfoEnabled) _logger.Info("Reading dictionary " + group);
                    break;
                case "group":
                    group += reader.GetAttribute("name");
                    if (_logger.IsDebugEnabled) _logger.Debug("Reading entries for " + group);
                    group += ".";
                    break;
                case "string":
                    string id = reader.GetAttribute("id");
                    string val = reader.ReadElementContentAsString();

                    // The full key is prefix plus id, e.g. 'Main.Errors.' and 'NotFound' give
                    // 'Main.Errors.NotFound'.
                    id = group + id;
                    try
                    {
                        // Add rejects a key already read from this same stream, and the whole
                        // dictionary then fails; GlobalizationManager instead overwrites keys that
                        // repeat across dictionaries.
                        dic.Add(id, val);
                    }
                    catch (System.Exception e)
                    {
                        if (_logger.IsWarnEnabled)
                            _logger.Warn("The dictionary entry exists: " + id);
                        throw new System.Exception("The dictionary entry exists: " + id, e);
                    }
                    break;
            }
            return group;
        }



        private static XmlReader CreateDictionaryReader(Stream fs, Encoding encoding)
        {
            XmlReaderSettings settings = new XmlReaderSettings();

            // The schema is the Dictionary.xsd resource scoped to GlobalizationManager's
            // namespace; Schemas.Add reads it inside the using, before the stream is disposed.
            using (Stream schema = Assembly.GetAssembly(typeof(GlobalizationManager)).GetManifestResourceStream(typeof(GlobalizationManager), "Dictionary.xsd"))
            {
                settings.Schemas.Add(null, new XmlTextReader(schema));
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += settings_ValidationEventHandler;
            }
            return XmlReader.Create(new StreamReader(fs, encoding), settings);
        }

        /// <summary>
        /// Called for each schema warning and error; throwing here aborts the current Read call, so
        /// the outer catch rejects the whole dictionary.
        /// </summary>
        private static void settings_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (_logger.IsWarnEnabled)
                _logger.Warn("Could not Parse Dictionary File: " + e.Message);

            throw new System.Exception("Could not Parse Dictionary File", e.Exception);
        }
    }
}
