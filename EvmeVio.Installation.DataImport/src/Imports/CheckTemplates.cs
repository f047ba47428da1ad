/*
 * Finds old evmevio check templates, loads each one, rewrites it into the new template format with
 * an embedded XSLT stylesheet and saves the result under the application's per-language templates
 * folder. GetAllTemplateFiles returns paths relative to the old Configuration folder, which is the
 * form LoadSourceFile expects. TransformConfiguration gives the stylesheet a fresh
 * CheckTemplateData for each template as an extension object, so id, name and module bookkeeping
 * never carry over between templates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using EvmeVio.Application;

namespace EvmeVio.Installation.DataImport.Imports
{
    /// <summary>
    /// Extension object that provides template data during transformation
    /// </summary>
    public class CheckTemplateData
    {
        private string _id, _name;
        /// <summary>
        /// Module ids already reported by ModuleNotExists; the list only grows for the life of the
        /// instance.
        /// </summary>
        private List<string> _modules = new List<string>();

        /// <summary>
        /// default constructor
        /// </summary>
        public CheckTemplateData(string id, string name)
        {
            _id = id;
            _name = name;
        }

        /// <summary>
        /// returns the id
        /// </summary>
        /// <returns>id</returns>
        public string GetId()
        {
            return _id;
        }

        /// <summary>
        /// returns the name
        /// </summary>
        /// <returns>name</returns>
        public string GetName()
        {
            return _name;
        }

        /// <summary>
        /// returns true, when the module is not existing
        /// </summary>
        /// <param name="moduleId">id of the content module</param>
        /// <returns>true, when the module is not existing</returns>
        public bool ModuleNotExists(string moduleId)
        {
            // Reports an id only once and records it on that call: for the ids a, b, a the results
            // are true, true, false, so a caller can skip duplicates.
            if (_modules.Contains(moduleId))
            {
                return false;
            }
            else
            {
                _modules.Add(moduleId);
                return true;
            }
        }
    }

    /// <summary>
    /// Imports check templates to evmevio V2.
    /// </summary>
    internal static class CheckTemplates
    {
        internal static string[] GetAllTemplateFiles(IImportCallback callback, ImportConfiguration config)
        {
            callback.AddLogText("Suche alle Checkvorlagen");
            List<string> answer = new List<string>();

            string fileName = "system" + Path.DirectorySeparatorChar + "customModuleActivation.xml";
            if (File.Exists(Path.Combine(config.EvmeVioPath, "Configuration" + Path.DirectorySeparatorChar + fileName)))
            {
                callback.AddLogText("... gefunden: " + fileName);
                answer.Add(fileName);
            }

            string templatesDir = Path.Combine(config.EvmeVioPath, "Configuration" + Path.DirectorySeparatorChar + "templates");
            if (Directory.Exists(templatesDir))
            {
                foreach (string file in Directory.GetFiles(templatesDir, "*.xml"))
                {
                    FileInfo info = new FileInfo(file);
                    string templateName = info.Name;
                    if (templateName.EndsWith(info.Extension)) templateName = templateName.Substring(0, templateName.Length - info.Extension.Length);
                    // Names that start or end with an underscore are skipped: _draft.xml and
                    // Knee_.xml are left out, and Knee.xml is taken.
                    if (!templateName.StartsWith("_") && !templateName.EndsWith("_"))
                    {
                        fileName = Path.Combine("templates", info.Name);
                        callback.AddLogText("... gefunden: " + fileName);
                        answer.Add(fileName);
                    }
                }
            }
            return answer.ToArray();
        }

        /// <summary>
        /// Resolves relConfigFilename against the old Configuration folder and throws when the file
        /// is missing. XmlResolver is null, so external DTDs or entities the file references are
        /// not fetched during loading.
        /// </summary>
        internal static XmlDocument LoadSourceFile(IImportCallback callback, ImportConfiguration config, string relConfigFilename)
        {
            callback.AddLogText("Lade evmevio Checkvorlage: " + relConfigFilename);
            string configFilename = Path.Combine(config.EvmeVioPath, "Configuration" + Path.DirectorySeparatorChar + relConfigFilename);
            if (!File.Exists(configFilename))
            {
                throw new Exception("Die zu importierende Datei " + configFilename + " existiert nicht!");
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configFilename);
            return doc;
        }

        internal static void SaveNewTemplate(IImportCallback callback, XmlDocument doc, string name)
        {
            callback.AddLogText("Speichere neues Template " + name);

            // Builds a path such as
            // $APPLICATION_PATH/configuration/templates/$LANGUAGE/Knee.template.xml and passes it
            // through ApplicationHelperTools.ProcessPath. The resulting folder is created if it is
            // missing, and an existing file with that name is overwritten.
            string query = Path.Combine("$APPLICATION_PATH", "configuration" + Path.DirectorySeparatorChar + "templates" + Path.DirectorySeparatorChar + "$LANGUAGE" + Path.DirectorySeparatorChar + name + ".template.xml");
            string filename = ApplicationHelperTools.ProcessPath(query);

            FileInfo info = new FileInfo(filename);
            if (!Directory.Exists(info.DirectoryName)) Directory.CreateDirectory(info.DirectoryName);
            doc.Save(filename);
        }

        internal static XmlDocument TransformConfiguration(IImportCallback callback, XmlDocument original, string id, string name)
        {
            XmlDocument answer = new XmlDocument();

            callback.AddLogText("Transformiere die alte Checkvorlage " + name + " ins neue Format");
            callback.AddLogText("... Transformationsdaten werden geladen");
            CheckTemplateData templateData = new CheckTemplateData(id, name);
            XsltArgumentList args = new XsltArgumentList();
            // Registers the per-template data under the namespace URI evmevio:import, through
            // which the stylesheet can call GetId, GetName and ModuleNotExists.
            args.AddExtensionObject("evmevio:import", templateData);
            XslCompiledTransform transform = new XslCompiledTransform();
            // The stylesheet is an embedded resource, looked up in the namespace of the
            // CheckTemplates type.
            using (XmlReader reader = new XmlTextReader(typeof(CheckTemplates).Assembly.GetManifestResourceStream(typeof(CheckTemplates), "CheckTemplates.xslt")))
            {
                transform.Load(reader);
            }

            callback.AddLogText("... Tranformation wird durchgeführt");
            using (MemoryStream stream = new MemoryStream())
            {
                XmlTextWriter xtw = new XmlTextWriter(stream, Encoding.GetEncoding("utf-16"));
                transform.Transform(original, args, xtw);
                // Writing left the stream at its end; rewinding is required, or Load would find no
                // content.
                stream.Seek(0, SeekOrigin.Begin);

                answer.Load(stream);
                callback.AddLogText("... Transformation erfolgreich beendet");
            }
            return answer;
        }
    }
}
