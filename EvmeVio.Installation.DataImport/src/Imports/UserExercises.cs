/*
 * Moves user-created exercises from an old installation to the new one. LoadSourceFile reads
 * userpool/User.xml from the old path, TransformConfiguration rewrites it with an embedded XSLT
 * stylesheet, and SaveNewUserpool saves the result and copies the exercise pictures. The methods
 * share no state; the document is passed from one call to the next, and each method logs its
 * progress through the callback.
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
    /// Imports user exercises
    /// </summary>
    public static class UserExercises
    {
        internal static XmlDocument LoadSourceFile(IImportCallback callback, ImportConfiguration config)
        {
            callback.AddLogText("Lade vom Benutzer erstellte Übungen");
            // Fails with an exception if the old installation has no user pool, so the caller's
            // step reports false.
            string userPoolFilename = Path.Combine(config.EvmeVioPath, "userpool" + Path.DirectorySeparatorChar + "User.xml");
            if (!File.Exists(userPoolFilename))
            {
                throw new Exception("Die zu importierende Datei " + userPoolFilename + " existiert nicht!");
            }

            XmlDocument doc = new XmlDocument();
            // Clearing the resolver means Load does not fetch external DTDs or entities named in
            // the old file.
            doc.XmlResolver = null;
            doc.Load(userPoolFilename);
            return doc;
        }

        internal static XmlDocument TransformConfiguration(IImportCallback callback, XmlDocument original)
        {
            XmlDocument answer = new XmlDocument();

            callback.AddLogText("Transformiere das alte Konfigurationsformat ins neue Format");
            callback.AddLogText("... Transformationsdaten werden geladen");
            XslCompiledTransform transform = new XslCompiledTransform();
            // The stylesheet is looked up in the assembly that holds DynamischeAnamnese, but its
            // resource name is built from the UserExercises namespace plus "UserExercises.xslt".
            using (XmlReader reader = new XmlTextReader(typeof(DynamischeAnamnese).Assembly.GetManifestResourceStream(typeof(UserExercises), "UserExercises.xslt")))
            {
                transform.Load(reader);
            }

            callback.AddLogText("... Tranformation wird durchgeführt");
            using (MemoryStream stream = new MemoryStream())
            {
                XmlTextWriter xtw = new XmlTextWriter(stream, Encoding.GetEncoding("utf-16"));
                // No argument list is passed, so the stylesheet has no extension object to call,
                // unlike the check-template import.
                transform.Transform(original, xtw);
                // Rewinds so Load reads the transformed XML from its first byte.
                stream.Seek(0, SeekOrigin.Begin);

                answer.Load(stream);
                callback.AddLogText("... Transformation erfolgreich beendet");
            }
            return answer;
        }

        internal static void SaveNewUserpool(IImportCallback callback, XmlDocument doc, ImportConfiguration config)
        {
            callback.AddLogText("Speichere neue Übunseinstellungen");

            // Unlike the other targets, the user pool goes to $INTERNAL_CONFIG_PATH, and its
            // pictures to an images folder beside it.
            string query = Path.Combine("$INTERNAL_CONFIG_PATH", "userpool" + Path.DirectorySeparatorChar + "userpool.xml");
            // ProcessPath replaces the placeholder with the internal configuration folder, and
            // Save overwrites any userpool.xml already there.
            string filename = ApplicationHelperTools.ProcessPath(query);

            FileInfo info = new FileInfo(filename);
            if (!Directory.Exists(info.DirectoryName)) Directory.CreateDirectory(info.DirectoryName);
            doc.Save(filename);

            callback.AddLogText("Übertrage Übungsbilder");
            // The pictures are taken from the "User" folder that sits beside User.xml in the old
            // userpool.
            string sourcePath = Path.Combine(config.EvmeVioPath, "userpool" + Path.DirectorySeparatorChar + "User");
            string targetPath = Path.Combine(info.DirectoryName, "images");
            if (!Directory.Exists(targetPath)) Directory.CreateDirectory(targetPath);

            // GetFiles throws if the old User picture folder is missing, even though the XML was
            // already saved.
            string[] images = Directory.GetFiles(sourcePath, "*.png");
            // The counter starts at 1 so the log reads like "1/3", "2/3", "3/3" for three
            // pictures.
            int count = 1;
            foreach (string image in images)
            {
                FileInfo srcInfo = new FileInfo(image);
                callback.AddLogText("Übertrage Bild " + count + "/" + images.Length + ": " + srcInfo.Name);
                // Copy overwrites, so a picture already present in the target is replaced.
                File.Copy(image, Path.Combine(targetPath, srcInfo.Name), true);
                count++;
            }
        }
    }
}
