/*
 * Holds three editable string lists with built-in defaults and converts the whole object to and
 * from XML through one XmlSerializer shared by all instances. FromXml turns a null or empty string
 * into a fresh instance carrying the default lists. Otherwise the serializer first runs the
 * parameterless constructor, so the initializers below fill every list, and then assigns each list
 * whose element appears in the XML. A list absent from the XML therefore keeps its built-in
 * default, while a present one replaces the default array instead of merging with it. ToXml writes
 * all three lists, so saving and reloading reproduces the current contents.
 */
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Configuration
{
    public class BgfConfiguration
    {
        /// <summary>
        /// Created by whichever of FromXml or ToXml runs first and reused by both afterwards,
        /// rather than being rebuilt on every call.
        /// </summary>
        private static XmlSerializer _serializer;
        public static BgfConfiguration FromXml(string xml)
        {
            // Null or empty input is not parsed; the result is a new object whose lists hold the
            // defaults declared below.
            if (string.IsNullOrEmpty(xml))
                return new BgfConfiguration();

            if (_serializer == null)
                _serializer = new XmlSerializer(typeof(BgfConfiguration));

            // The reader is disposed when the block exits, including when Deserialize throws on
            // malformed XML; that exception is not caught here and reaches the caller.
            using (var stringReader = new StringReader(xml))
            {
                // A root element that does not match this type makes Deserialize throw instead of
                // returning some other object.
                return (BgfConfiguration)_serializer.Deserialize(stringReader);
            }
        }

        /// <summary>
        /// Serializes this instance, including all three lists in their current order, and returns
        /// the XML as a string.
        /// </summary>
        public string ToXml()
        {
            if (_serializer == null)
                _serializer = new XmlSerializer(typeof(BgfConfiguration));

            // StringWriter reports UTF-16 as its encoding, so the XML declaration in the returned
            // text names utf-16 whatever encoding the text is later stored in.
            using (var stringWriter = new StringWriter())
            {
                _serializer.Serialize(stringWriter, this);

                // The accumulated text is taken before the writer is disposed; disposing it
                // afterwards does not change the returned string.
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Default entries, used only when the loaded XML has no element for this property; an
        /// element that is present replaces the whole array.
        /// </summary>
        public string[] Rentenversicherungen
        {
            get;set;
        } =
        {
            "Deutsche Rentenversicherung Baden‐Württemberg",
            "Deutsche Rentenversicherung Bayern Süd",
            "Deutsche Rentenversicherung Berlin‐Brandenburg",
            "Deutsche Rentenversicherung Braunschweig‐Hannover",
            "Deutsche Rentenversicherung Bund",
            "Deutsche Rentenversicherung Hessen",
            "Deutsche Rentenversicherung Knappschaft‐Bahn‐See",
            "Deutsche Rentenversicherung Mitteldeutschland",
            "Deutsche Rentenversicherung Nord",
            "Deutsche Rentenversicherung Nordbayern",
            "Deutsche Rentenversicherung Oldenburg‐Bremen",
            "Deutsche Rentenversicherung Rheinland",
            "Deutsche Rentenversicherung Rheinland‐Pfalz"
        };

        /// <summary>
        /// Same rule as the list above: these values survive loading only when the XML lacks this
        /// element.
        /// </summary>
        public string[] Berufsgenossenschaften { get; set; } =
        {
            "Berufsgenossenschaft der Bauwirtschaft (BG BAU)",
            "Berufsgenossenschaft Nahrungsmittel und Gastgewerbe (BGN)",
            "Berufsgenossenschaft Rohstoffe und chemische Industrie (BG RCI)",
            "Berufsgenossenschaft Energie Textil Elektro Medizinerzeugung (BG ETEM)",
            "Berufsgenossenschaft Handel und Warenlogistik (BG HW)",
            "Berufsgenossenschaft für Gesundheitsdienst und Wohlfahrtspflege (BGW)",
            "Verwaltungs-Berufgenossenschaft (VGB)",
            "Berufsgenossenschaft Holz und Metall (BG HM)",
            "Berufsgenossenschaft Verkehrswirtschaft Post-Logistik Telekommunikation (BG Verkehr)",
            "Landwirtschaftliche Berufsgenossenschft (LBG)",
            "Unfallversicherung Bund und Bahn (UVB)",
            "Unfallkassen",
            "Feuerwehr-Unfallkasse (FUK)",
            "Deutsche Gesetzliche Unfallversicherung (DGUV)"
        };

        /// <summary>
        /// Entries keep their declared order, which is also the order in which ToXml writes them
        /// and in which callers receive them.
        /// </summary>
        public string[] Krankenkassen { get; set; } =
        {
            "AOK Baden-Württemberg",
            "AOK Bayern",
            "AOK Bremen/Bremerhaven",
            "AOK Hessen",
            "AOK Niedersachsen",
            "AOK Nordost",
            "AOK Nordwest",
            "AOK Plus",
            "AOK Rheinland/Hamburg",
            "AOK Rheinland-Pfalz/Saarland",
            "AOK Sachen-Anhalt",
            "Barmer Ersatzkasse",
            "DAK-Gesundheit",
            "Handelskrankenkasse (hkk)",
            "Kaufmännische Krankenkasse (KKH)",
            "Techniker Krankenkasse",
            "Bundesinnungskrankenkasse Gesundheit",
            "IKK classic",
            "IKK gesund plus",
            "IKK Südwest",
            "Innungskrankenkasse Brandenburg und Berlin",
            "Innungskrankenkasse Nord",
            "Actimonda BKK",
            "Atlas BKK ahlmann",
            "Audi BKK",
            "Bahn BKK",
            "Bertelsmann BKK",
            "Betriebskrankenkasse B. Braun Melsungen AG",
            "Betriebskrankenkasse BPW Bergische Achsen KG",
            "Betriebskrankenkasse der BMW AG",
            "Betriebskrankenkasse der G. M. Pfaff AG Kaiserslauter",
            "Betriebskrankenkasse der MTU Friedrichshafen GmbH",
            "Betriebskrankenkasse der BMW AG – betriebsbezogen",
            "Betriebskrankenkasse der G. M. Pfaff AG Kaiserslautern",
            "Betriebskrankenkasse der MTU Friedrichshafen GmbH – betriebsbezogen",
            "Betriebskrankenkasse der Siemag",
            "Betriebskrankenkasse EVM",
            "Betriebskrankenkasse EWE",
            "Betriebskrankenkasse Groz-Beckert",
            "Betriebskrankenkasse Krones",
            "Betriebskrankenkasse Mahle",
            "Betriebskrankenkasse Miele",
            "Betriebskrankenkasse Mobil Oil",
            "Betriebskrankenkasse PricewaterhouseCoopers",
            "Betriebskrankenkasse RWE",
            "Betriebskrankenkasse Schwarzwald-Baar-Heuberg",
            "Betriebskrankenkasse Vereinigte Deutsche Nickel-Werke",
            "Betriebskrankenkasse WMF Württembergische Metallwarenfabrik AG",
            "BKK24",
            "BKK Achenbach Buschhütten",
            "BKK Aesculap",
            "BKK Akzo Nobel Bayern",
            "BKK Deutsche Bank AG",
            "BKK Stadt Augsburg",
            "BKK Diakonie",
            "BKK Dürkopp Adler",
            "BKK Euregio",
            "BKK exklusiv",
            "BKK Faber-Castell & Partner",
            "BKK firmus",
            "BKK Freudenberg",
            "BKK Gildemeister Seidensticker",
            "BKK Grillo-Werke AG",
            "BKK Henschel Plus",
            "BKK Herford Minden Ravensberg",
            "BKK Herkules",
            "BKK Karl Mayer",
            "BKK KBA",
            "BKK Linde",
            "BKK Melitta Plus",
            "BKK Pfalz",
            "BKK Provita",
            "BKK Public",
            "BKK Rieker Ricosta Weisser",
            "BKK Salzgitter",
            "BKK Scheufelen",
            "BKK Technoform",
            "BKK Verbundplus",
            "BKK Verkehrsbau Union",
            "BKK Voralb Heller Leuze Traub",
            "BKK Werra-Meissner",
            "BKK Wirtschaft & Finanzen – Die BKK der wirtschaftsprüfenden und -beratenden Berufe",
            "BKK-Würth",
            "BKK ZF & Partner",
            "Bosch BKK",
            "Brandenburgische BKK",
            "Continentale Betriebskrankenkasse",
            "Daimler Betriebskrankenkasse",
            "Debeka BKK",
            "Die Bergische Krankenkasse",
            "Energie-Betriebskrankenkasse",
            "Ernst & Young BKK",
            "Gemeinsame Betriebskrankenkasse der Gesellschaften der Textilgruppe Hof",
            "Gemeinsame Betriebskrankenkasse der Wieland-Werke AG",
            "Heimat BKK",
            "Merck BKK",
            "Metzinger Betriebskrankenkasse",
            "Mhplus Betriebskrankenkasse",
            "Novitas BKK",
            "Pronova BKK",
            "R+V Betriebskrankenkasse",
            "Salus BKK",
            "Schwenninger Betriebskrankenkasse",
            "Securvita BKK",
            "Siemens-Betriebskrankenkasse",
            "SKD BKK",
            "Südzucker BKK",
            "Thüringer Betriebskrankenkasse",
            "TUI BKK",
            "Viactiv BKK",
            "Deutsche Rentenversicherung Knappschaft-Bahn-See (KBS)",
            "Knappschaft",
            "Sozialversicherung für Landwirtschaft, Forsten und Gartenbau (SVLFG)",
            "Landwirtschaftliche Krankenkasse",
        };
    }
}
