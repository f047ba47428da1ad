// Stand-in for Nini (not served): reads <Nini><Section Name=".."><Key Name=".." Value=".."/></Section></Nini>.
using System.Xml;

namespace Nini.Config
{
    public class XmlConfigSource : ConfigSourceBase
    {
        public void Load(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement section in document.DocumentElement.SelectNodes("Section"))
            {
                var config = Configs.Add(section.GetAttribute("Name"));
                foreach (XmlElement key in section.SelectNodes("Key"))
                {
                    config.Set(key.GetAttribute("Name"), key.GetAttribute("Value"));
                }
            }
        }
    }
}
