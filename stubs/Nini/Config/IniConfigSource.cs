// Stand-in for Nini (not served): reads "[section]" headers and "key = value" lines; ";" and "#"
// start comments.
using System.IO;

namespace Nini.Config
{
    public class IniConfigSource : ConfigSourceBase
    {
        public void Load(string filePath)
        {
            IConfig current = null;
            foreach (var rawLine in File.ReadAllLines(filePath))
            {
                var line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }

                if (line[0] == '[' && line.EndsWith("]"))
                {
                    current = Configs.Add(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }

                var separator = line.IndexOfAny(new[] { '=', ':' });
                if (current == null || separator < 0)
                {
                    throw new InvalidDataException($"Invalid line in {filePath}: {rawLine}");
                }

                var value = line.Substring(separator + 1).Trim();
                if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                {
                    value = value.Substring(1, value.Length - 2);
                }

                current.Set(line.Substring(0, separator).Trim(), value);
            }
        }
    }
}
