using System;
using System.IO;
using System.Xml;
using EvmeVio.Application.Interfaces;

namespace EvmeVio.Tests.TrainingDevices
{
    /// <summary>
    /// Reads an interface description file a part ships (configuration/interfaces/*.interface.xml) and hands
    /// its parts to an interface as the desktop's InterfaceFactory does.
    /// </summary>
    internal static class Descriptions
    {
        public static string RepositoryRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Walks up to the folder holding EvmeVio.sln.
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "EvmeVio.sln")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        public static XmlDocument Load(string part, string file, Func<string, string> edit = null)
        {
            // The search covers the whole repository, and several parts may ship a file with the
            // same name.
            var path = Directory.GetFiles(RepositoryRoot, file + ".interface.xml", SearchOption.AllDirectories);
            foreach (var candidate in path)
            {
                // The part must be a whole folder name between separators, so a longer name that
                // starts the same does not match. The first match wins.
                if (candidate.Contains(Path.DirectorySeparatorChar + part + Path.DirectorySeparatorChar))
                {
                    var doc = new XmlDocument();
                    var text = File.ReadAllText(candidate);
                    // The edit works on the raw text before parsing, so a test can alter a
                    // description without touching the shipped file.
                    doc.LoadXml(edit != null ? edit(text) : text);
                    return doc;
                }
            }
            throw new FileNotFoundException(file + ".interface.xml of part " + part);
        }

        /// <summary>
        /// Configure as the factory calls it: the info, the local flag and the configuration's content.
        /// </summary>
        public static T Configure<T>(T iface, XmlDocument description) where T : IEvmeVioInterface
        {
            var root = description.DocumentElement;
            var info = new InterfaceInformation
            {
                Id = root.SelectSingleNode("info/id").InnerText,
                DisplayName = root.SelectSingleNode("info/displayName").InnerText
            };
            var local = root.SelectSingleNode("userConfigurationManager/localConfig");
            var configuration = root.SelectSingleNode("configuration");
            // A missing localConfig means false. bool.Parse takes only "true" or "false", ignoring
            // case, and throws otherwise.
            iface.Configure(info, local != null && bool.Parse(local.InnerText),
                configuration != null ? (XmlNode)configuration.SelectSingleNode("*") : null);
            return iface;
        }

        public static string ControlType(XmlDocument description)
        {
            return description.DocumentElement.SelectSingleNode("userConfigurationManager/configurationControlType").InnerText;
        }
    }
}
