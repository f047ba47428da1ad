/*
 * Loads a medicament catalogue from an embedded XML resource, holding plain medicaments and beta
 * blockers with a maximum pulse. Entries are looked up by exact name or by case-insensitive name
 * prefix through one name index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Modules.RequiredModules.Medikamente.Datenbank
{
    [XmlRoot("BetablockerData")]
    public class Medikamente
    {
        [XmlArray("MedicamentTypes")]
        [XmlArrayItem("MedicamentType")]
        public Medikament[] Medikamentenliste = new Medikament[0];

        [XmlArray("BetablockerTypes")]
        [XmlArrayItem("BetablockerType")]
        public Betablocker[] Betablockerliste = new Betablocker[0];

        private Dictionary<String, Medikament> _index;

        public Medikamente()
        {
        }

        private static XmlSerializer _xs = new XmlSerializer(typeof(Medikamente));

        /// <summary>
        /// The resource is looked up in the namespace of the Medikamente type. Only instances built
        /// here have an index, which the lookups below read.
        /// </summary>
        public static Medikamente Create()
        {
            Medikamente m = null;
            using (Stream xmlFile = typeof(Medikamente).Assembly.GetManifestResourceStream(typeof(Medikamente), "BetablockerData.xml"))
            {
                m = _xs.Deserialize(xmlFile) as Medikamente;
            }
            if (m != null)
            {
                m.CreateIndex();
            }
            return m;
        }

        /// <summary>
        /// Plain medicaments keep the first entry per name, while beta blockers replace an existing
        /// entry, so a name listed in both resolves to the Betablocker and its pulse.
        /// </summary>
        private void CreateIndex()
        {
            _index = new Dictionary<string, Medikament>();
            foreach (Medikament m in Medikamentenliste)
            {
                if (!_index.ContainsKey(m.Name))
                {
                    _index.Add(m.Name, m);
                }
            }

            foreach (Medikament m in Betablockerliste)
            {
                if (!_index.ContainsKey(m.Name))
                {
                    _index.Add(m.Name, m);
                }
                else
                {
                    _index[m.Name] = m;
                }
            }
        }

        public Medikament GetMedikamentByName(String name)
        {
            // Matching uses the dictionary's default comparer, so the name must agree in case; an
            // unknown name gives null.
            if (_index.ContainsKey(name))
            {
                return _index[name];
            }
            return null;
        }

        public Medikament[] GetMedikamenteByString(String prefix)
        {
            if ((prefix == null) || (prefix == String.Empty))
            {
                return new Medikament[0];
            }

            List<Medikament> res = new List<Medikament>();
                
            // Both sides are lower-cased, so "bis" finds a key starting with "Bis". Null or empty
            // input already returned an empty array above, and the result order follows the
            // dictionary's enumeration.
            foreach (String key in _index.Keys)
            {
                if (key.ToLower().StartsWith(prefix.ToLower()))
                {
                    res.Add(_index[key]);
                }
            }
            return res.ToArray();
        }
    }

    public class Medikament
    {
        [XmlAttribute("name")]
        public String Name;

        public override string ToString()
        {
            return this.Name;
        }
    }

    public class Betablocker : Medikament
    {
        /// <summary>
        /// Entries without the maximalPuls attribute keep 160.
        /// </summary>
        [XmlAttribute("maximalPuls")]
        public int MaxPuls = 160;
    }
}
