/*
 * Converts an old questionnaire file from the modules folder into the new template format with an
 * embedded XSLT stylesheet. It then merges the first converted template into the application's
 * German questionnaire configuration. Callers run LoadSourceFile, TransformConfiguration and
 * MergeConfiguration in that order, passing each result to the next, and the same three steps
 * serve different source and target file names.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using EvmeVio.Application;

namespace EvmeVio.Installation.DataImport.Imports
{
    /// <summary>
    /// DynamischeAnamnese importer
    /// </summary>
    internal static class DynamischeAnamnese
    {
        /// <summary>
        /// configFilename is relative to the old Configuration/modules folder. A missing file
        /// throws, and external resources the document references are not resolved.
        /// </summary>
        internal static XmlDocument LoadSourceFile(IImportCallback callback, ImportConfiguration config, string configFilename)
        {
            callback.AddLogText("Lade evmevio 1.x Fragebogen");
            string importFilename = Path.Combine(config.EvmeVioPath, "Configuration" + Path.DirectorySeparatorChar + "modules" + Path.DirectorySeparatorChar + configFilename);
            if (!File.Exists(importFilename))
            {
                throw new Exception("Die zu importierende Datei " + importFilename + " existiert nicht!");
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(importFilename);
            return doc;
        }

        internal static void MergeConfiguration(IImportCallback callback, XmlDocument converted, string configFilename)
        {
            callback.AddLogText("Füge alte und neuen Fragebögen zusammen");
            // The target lies in the fixed de subfolder under the $APPLICATION_PATH token and is
            // passed through ApplicationHelperTools.ProcessPath before use.
            string configFile = Path.Combine("$APPLICATION_PATH", "configuration" + Path.DirectorySeparatorChar + "modules" + Path.DirectorySeparatorChar + "de" + Path.DirectorySeparatorChar + configFilename);
            string targetFile = ApplicationHelperTools.ProcessPath(configFile);
            string targetDir = new FileInfo(targetFile).DirectoryName;
            if (!Directory.Exists(targetDir)) Directory.CreateDirectory(targetDir);

            // When no target exists yet, the whole converted document is written as it is and no
            // merging takes place.
            if (!File.Exists(targetFile))
            {
                callback.AddLogText("Überschreibe alte Konfiguration");
                converted.Save(targetFile);
                return;
            }

            callback.AddLogText("... lade evmevio V2.x Konfiguration");
            // Only the first template of the converted document is merged; any further templates
            // in it are dropped.
            XmlNode newAnamnesisNode = converted.SelectSingleNode("/templates/template[1]");

            XmlDocument target = new XmlDocument();
            target.XmlResolver = null;
            target.Load(targetFile);

            callback.AddLogText("... füge alte Konfiguration ein");
            // Clears the default flag on the first template marked default='true'; if several
            // templates carry it, only the first is changed.
            XmlElement defaultElement = target.SelectSingleNode("/templates/template[@default='true']") as XmlElement;
            if (defaultElement != null)
            {
                defaultElement.SetAttribute("default", "false");
            }

            XmlElement templates = target.SelectSingleNode("/templates") as XmlElement;
            if (templates != null)
            {
                // A template with id myImportedTemplate is replaced in place and keeps its
                // position; otherwise the new template is appended at the end. If /templates is
                // missing, nothing is added, but the file is still saved.
                XmlNode oldAnamnesisNode = templates.SelectSingleNode("template[@id='myImportedTemplate']");
                if (oldAnamnesisNode != null)
                {
                    callback.AddLogText("... Import Konfiguration wird ersetzt");
                    // ImportNode copies the node and its whole subtree into the target document; a
                    // node owned by converted could not be inserted directly.
                    templates.ReplaceChild(target.ImportNode(newAnamnesisNode, true), oldAnamnesisNode);
                }
                else
                {
                    templates.AppendChild(target.ImportNode(newAnamnesisNode, true));
                }
            }

            callback.AddLogText("... neue Konfiguration wird gespeichert");
            target.Save(targetFile);
        }

        internal static XmlDocument TransformConfiguration(IImportCallback callback, XmlDocument original)
        {
            XmlDocument answer = new XmlDocument();

            callback.AddLogText("Transformiere das alte Konfigurationsformat ins neue Format");
            callback.AddLogText("... Transformationsdaten werden geladen");
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader reader = new XmlTextReader(typeof(DynamischeAnamnese).Assembly.GetManifestResourceStream(typeof(DynamischeAnamnese), "DynamischeAnamnese.xslt")))
            {
                transform.Load(reader);
            }

            callback.AddLogText("... Tranformation wird durchgeführt");
            using (MemoryStream stream = new MemoryStream())
            {
                XmlTextWriter xtw = new XmlTextWriter(stream, Encoding.GetEncoding("utf-16"));
                transform.Transform(original, xtw);
                stream.Seek(0, SeekOrigin.Begin);

                answer.Load(stream);
                callback.AddLogText("... Transformation erfolgreich beendet");
            }
            return answer;
        }
    }
}
