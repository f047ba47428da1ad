// Stand-in for Nini (not served): reads a .NET configuration file; every element below
// <configuration> holding <add key=".." value=".."/> entries (appSettings included) becomes a
// section of that name.
using System.Xml;

namespace Nini.Config
{
    public class DotNetConfigSource : ConfigSourceBase
    {
        public void Load(string path)
        {
            using (var reader = XmlReader.Create(path))
            {
                Load(reader);
            }
        }

        public void Load(XmlReader reader)
        {
            var document = new XmlDocument();
            document.Load(reader);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (!(node is XmlElement section) || section.Name == "configSections")
                {
                    continue;
                }

                var entries = section.SelectNodes("add");
                if (entries.Count == 0)
                {
                    continue;
                }

                var config = Configs.Add(section.Name);
                foreach (XmlElement entry in entries)
                {
                    config.Set(entry.GetAttribute("key"), entry.GetAttribute("value"));
                }
            }
        }
    }
}
