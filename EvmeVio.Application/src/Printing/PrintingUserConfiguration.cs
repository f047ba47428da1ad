/*
 * Stores per-user printing choices, including two disclaimers and which report parts to print, and
 * converts them to and from XML under a printing root using one shared serializer. The constructor
 * seeds the print flags from the common PrintingConfig and builds localized default disclaimers.
 * XmlSerializer also calls that constructor when reading, so values absent from stored XML fall
 * back to these defaults. FromXml never throws and returns a fresh default instance on any
 * failure.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Printing
{
    [XmlRoot("printing")]
    public class PrintingUserConfiguration
    {
        /// <summary>
        /// Shared by FromXml and ToXml and created once, because building an XmlSerializer for a
        /// type is expensive.
        /// </summary>
        private static XmlSerializer _xs = new XmlSerializer(typeof(PrintingUserConfiguration));

        /// <summary>
        /// Null when constructed without an application instance; otherwise set by the constructor.
        /// </summary>
        [XmlElement("anamnesisDisclaimer")]
        public PrintingDisclaimerConfiguration AnamnesisDisclaimer;

        [XmlElement("customerDisclaimer")]
        public PrintingDisclaimerConfiguration CustomerDisclaimer;

        /// <summary>
        /// Druck Rechecks mit Erfassungsbogen.
        /// </summary>
        [XmlElement("printChartInRechecks")]
        public bool PrintChartInRechecks;

        /// <summary>
        /// Standardschriftart.
        /// </summary>
        [XmlAttribute("defaultFont")]
        public string DefaultFont;

        /// <summary>
        /// Footertext.
        /// </summary>
        [XmlElement("footerText")]
        public int FooterText;

        /// <summary>
        /// Anamnese drucken.
        /// </summary>
        [XmlElement("printAnamnesis")]
        public bool PrintAnamnesis = true;

        /// <summary>
        /// Anamnese Disclaimer drucken.
        /// </summary>
        [XmlElement("printAnamnesisDisclaimer")]
        public bool PrintAnamnesisDisclaimer = true;

        /// <summary>
        /// Standard drucken.
        /// </summary>
        [XmlElement("printDefault")]
        public bool PrintDefault = true;

        /// <summary>
        /// Standard Disclaimer drucken.
        /// </summary>
        [XmlElement("printDefaultDisclaimer")]
        public bool PrintDefaultDisclaimer = true;
        
        /// <summary>
        /// Figur drucken.
        /// </summary>
        [XmlElement("printFigure")]
        public bool PrintFigureGrafic = true;

        /// <summary>
        /// Muskel Details drucken.
        /// </summary>
        [XmlElement("printMuscleDetails")]
        public bool PrintMuscleDetails = true;

        /// <summary>
        /// Datenblock drucken.
        /// </summary>
        [XmlAttribute("printDataBlock")]
        public bool PrintDataBlock = true;

        /// <summary>
        /// Titelseite drucken.
        /// </summary>
        [XmlAttribute("printTitlePage")]
        public bool PrintTitlePage = true;

        /// <summary>
        /// Zusammenfassung drucken.
        /// </summary>
        [XmlElement("printSummary")]
        public bool PrintSummary = true;

        /// <summary>
        /// Print progress settings.
        /// </summary>
        [XmlElement("printProgressSetting")]
        public PrintProgressSetting ProgressSettings = PrintProgressSetting.Brief;

        /// <summary>
        /// Template.
        /// </summary>
        [XmlElement("template")]
        public string Template = "evmevioCI";

        /// <summary>
        /// With no application instance, every field keeps its declared default and both
        /// disclaimers stay null.
        /// </summary>
        public PrintingUserConfiguration()
        {
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            // Only these six flags come from the common configuration; PrintDefaultDisclaimer,
            // PrintAnamnesisDisclaimer, PrintFigureGrafic and PrintChartInRechecks keep their own
            // defaults.
            this.PrintDefault = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintDefault;
            this.PrintSummary = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintSummary;
            this.PrintAnamnesis = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintAnamnesis;
            this.PrintMuscleDetails = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintMuscleDetails;
            this.PrintDataBlock = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintDataBlock;
            this.PrintTitlePage = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.PrintTitlePage;

            // The customer disclaimer uses both blocks: the customer signs the first and the user
            // signs the second. Headlines and texts are looked up by key in the controls UI
            // dictionary.
            this.CustomerDisclaimer = new PrintingDisclaimerConfiguration
            {
                Headline1 = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Disclaimer.Customer.Headline1"),
                Text1 = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Disclaimer.Customer.Text1"),
                Headline2 = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Disclaimer.Customer.Headline2"), 
                Text2 = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Disclaimer.Customer.Text2"),
                Active2 = true,
                SignUser1 = false,
                SignUser2 = true,
                SignCustomer1 = true,
                SignCustomer2 = false
            };

            // The anamnesis disclaimer uses only the first block, signed by the customer alone, so
            // Headline2 and Text2 stay null.
            this.AnamnesisDisclaimer = new PrintingDisclaimerConfiguration
            {
                Headline1 = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Disclaimer.Anamnesis.Headline1"),
                Text1 = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "Configuration.Disclaimer.Anamnesis.Text1"),
                Active2 = false,
                SignUser1 = false,
                SignUser2 = false,
                SignCustomer1 = true,
                SignCustomer2 = false
            };
        }

        /// <summary>
        /// Any failure, including null or malformed xml, yields a new default instance instead of
        /// an exception, so stored settings that cannot be read are replaced by defaults without
        /// notice.
        /// </summary>
        public static PrintingUserConfiguration FromXml(string xml)
        {
            try
            {
                return _xs.Deserialize(new StringReader(xml)) as PrintingUserConfiguration;
            }
            catch (Exception)
            {
                return new PrintingUserConfiguration();
            }
        }

        /// <summary>
        /// Produces the string that FromXml reads back; because a StringWriter reports UTF-16, the
        /// XML declaration in the result names utf-16.
        /// </summary>
        public string ToXml()
        {
            using (var sw = new StringWriter())
            {
                _xs.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }
}
