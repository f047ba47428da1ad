/*
 * Converts the old system exercise settings, Configuration/system/workout.xml, into the new format
 * with the embedded SystemExercises.xslt stylesheet. The result is saved as exerciseOverrides.xml
 * under configuration/workout/system. LoadSourceFile, TransformConfiguration and SaveNewTemplate
 * are called in that order, each taking the previous result.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Xsl;
using System.Xml.XPath;

using EvmeVio.Application;

namespace EvmeVio.Installation.DataImport.Imports
{
    /// <summary>
    /// Imports system exercises
    /// </summary>
    public static class SystemExercises
    {
        /// <summary>
        /// Throws when workout.xml is missing; the document loads without resolving external
        /// resources.
        /// </summary>
        internal static XmlDocument LoadSourceFile(IImportCallback callback, ImportConfiguration config)
        {
            callback.AddLogText("Lade alte Übungseinstellungen");
            string exerciseFilename = Path.Combine(config.EvmeVioPath, "Configuration" + Path.DirectorySeparatorChar + "system" + Path.DirectorySeparatorChar + "workout.xml");
            if (!File.Exists(exerciseFilename))
            {
                throw new Exception("Die zu importierende Datei " + exerciseFilename + " existiert nicht!");
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(exerciseFilename);
            return doc;
        }

        internal static XmlDocument TransformConfiguration(IImportCallback callback, XmlDocument original)
        {
            XmlDocument answer = new XmlDocument();

            callback.AddLogText("Transformiere das alte Konfigurationsformat ins neue Format");
            callback.AddLogText("... Transformationsdaten werden geladen");
            XslCompiledTransform transform = new XslCompiledTransform();
            // The resource is looked up in the namespace of the SystemExercises type inside this
            // assembly.
            using (XmlReader reader = new XmlTextReader(typeof(DynamischeAnamnese).Assembly.GetManifestResourceStream(typeof(SystemExercises), "SystemExercises.xslt")))
            {
                transform.Load(reader);
            }

            callback.AddLogText("... Tranformation wird durchgeführt");
            using (MemoryStream stream = new MemoryStream())
            {
                // The result is first written to memory as UTF-16 and then read back into a fresh
                // XmlDocument; seeking back to the start lets Load see the written content.
                XmlTextWriter xtw = new XmlTextWriter(stream, Encoding.GetEncoding("utf-16"));
                transform.Transform(original, xtw);
                stream.Seek(0, SeekOrigin.Begin);

                answer.Load(stream);
                callback.AddLogText("... Transformation erfolgreich beendet");
            }
            return answer;
        }

        internal static void SaveNewTemplate(IImportCallback callback, XmlDocument doc)
        {
            callback.AddLogText("Speichere neue Übunseinstellungen");

            // The tokenised path goes through ApplicationHelperTools.ProcessPath. The folder is
            // created when missing, and an existing exerciseOverrides.xml is overwritten.
            string query = Path.Combine("$APPLICATION_PATH", "configuration" + Path.DirectorySeparatorChar + "workout" + Path.DirectorySeparatorChar + "system" + Path.DirectorySeparatorChar + "exerciseOverrides.xml");
            string filename = ApplicationHelperTools.ProcessPath(query);

            FileInfo info = new FileInfo(filename);
            if (!Directory.Exists(info.DirectoryName)) Directory.CreateDirectory(info.DirectoryName);
            doc.Save(filename);
        }
    }
}
