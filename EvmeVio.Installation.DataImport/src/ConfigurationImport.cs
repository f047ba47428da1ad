/*
 * Runs each step that moves an old evmevio installation's configuration into the current
 * application: check templates, license and logo, the two questionnaires and the system and user
 * exercise pools. Configure must be called first, because every step reads the shared static
 * ImportConfiguration through _config. Each Import method logs through the callback and hands
 * loading, transforming and saving to the matching importer in the Imports namespace. Any
 * exception becomes a logged stack trace and a false return, so callers get one success flag per
 * step.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

using EvmeVio.Application;
using EvmeVio.Installation.DataImport.Imports;

namespace EvmeVio.Installation.DataImport
{
    internal static class ConfigurationImport
    {
        /// <summary>
        /// Shared by all import methods and null until Configure runs; in that case the first
        /// dereference throws inside a try, and the step returns false.
        /// </summary>
        private static ImportConfiguration _config;

        internal static ImportConfiguration CurrentConfiguration
        {
            get { return _config; }
        }

        internal static void Configure(ImportConfiguration config)
        {
            _config = config;
        }

        /// <summary>
        /// Converts every template that GetAllTemplateFiles finds, one after another. The first
        /// failure stops the loop and returns false, and templates already saved stay in place. An
        /// empty list still returns true.
        /// </summary>
        internal static bool ImportCheckTemplates(IImportCallback callback)
        {
            try
            {
                callback.AddLogText("Importiere Checkvorlagen");
                string[] templates = CheckTemplates.GetAllTemplateFiles(callback, _config);
                foreach (string file in templates)
                {
                    XmlDocument doc1 = CheckTemplates.LoadSourceFile(callback, _config, file);
                    FileInfo fileInfo = new FileInfo(file);
                    // Strips the extension from the bare file name: for templates\Knee.xml, Name
                    // is Knee.xml (8 chars) and Extension is .xml (4), which gives Knee.
                    string templateName = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
                    // The system module activation file is saved under a fixed display name
                    // instead of its file name, and the same string serves as both id and name
                    // below.
                    if (templateName == "customModuleActivation")
                    {
                        templateName = "evmevio V1x Standardvorlage";
                    }
                    XmlDocument doc2 = CheckTemplates.TransformConfiguration(callback, doc1, templateName, templateName);
                    CheckTemplates.SaveNewTemplate(callback, doc2, templateName);
                }
            }
            catch (Exception ex)
            {
                callback.AddLogText(ex.ToString());
                return false;
            }
            return true;
        }

        internal static bool ImportLicense(IImportCallback callback)
        {
            try
            {
                License.ImportLicense(callback, _config);
            }
            catch (Exception ex)
            {
                callback.AddLogText(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shares the DynamischeAnamnese pipeline with ImportErnaehrungsAnamnese; the two differ
        /// only in the source file and in the target file the result is merged into.
        /// </summary>
        internal static bool ImportDynamischeAnamnese(IImportCallback callback)
        {
            try
            {
                callback.AddLogText("Importiere Fragebogen aus DynamischerAnamnese");
                XmlDocument doc1 = DynamischeAnamnese.LoadSourceFile(callback, _config, "DynamischeAnamnese.xml");
                XmlDocument doc2 = DynamischeAnamnese.TransformConfiguration(callback, doc1);
                DynamischeAnamnese.MergeConfiguration(callback, doc2, "AnamnesisTemplates.xml");
            }
            catch (Exception ex)
            {
                callback.AddLogText(ex.ToString());
                return false;
            }
            return true;
        }

        internal static bool ImportErnaehrungsAnamnese(IImportCallback callback)
        {
            try
            {
                callback.AddLogText("Importiere Fragebogen aus Ernährungsanmnese");
                XmlDocument doc1 = DynamischeAnamnese.LoadSourceFile(callback, _config, "Ernaehrungsanamnese.xml");
                XmlDocument doc2 = DynamischeAnamnese.TransformConfiguration(callback, doc1);
                DynamischeAnamnese.MergeConfiguration(callback, doc2, "LifestyleAnamnesisTemplates.xml");
            }
            catch (Exception ex)
            {
                callback.AddLogText(ex.ToString());
                return false;
            }
            return true;
        }

        internal static bool ImportSystemExercises(IImportCallback callback)
        {
            try
            {
                callback.AddLogText("Importiere interne Übungspool Einstellungen");
                XmlDocument doc1 = SystemExercises.LoadSourceFile(callback, _config);
                XmlDocument doc2 = SystemExercises.TransformConfiguration(callback, doc1);
                SystemExercises.SaveNewTemplate(callback, doc2);
            }
            catch (Exception ex)
            {
                callback.AddLogText(ex.ToString());
                return false;
            }
            return true;
        }

        internal static bool ImportUserExercises(IImportCallback callback)
        {
            try
            {
                callback.AddLogText("Importiere Benutzer Übungspool");
                XmlDocument doc1 = UserExercises.LoadSourceFile(callback, _config);
                XmlDocument doc2 = UserExercises.TransformConfiguration(callback, doc1);
                UserExercises.SaveNewUserpool(callback, doc2, _config);
            }
            catch (Exception ex)
            {
                callback.AddLogText(ex.ToString());
                return false;
            }
            return true;
        }
    }
}
