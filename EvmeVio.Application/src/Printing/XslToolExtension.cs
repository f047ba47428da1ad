/*
 * Builds strings and XML nodes that describe print settings, disclaimer text and the font for
 * print layouts. The flag getters read the application's printing settings and return them as
 * lowercase invariant text. The two disclaimer getters pass an active flag and a disclaimer
 * configuration to CreateDisclaimerData, which uses CreateLines to turn multi-line text into line
 * elements.
 */
namespace EvmeVio.Application.Printing
{
    using System;
    using System.Xml;
    using System.Xml.Xsl;
    using System.Xml.XPath;

    public class XslToolExtension
    {

        #region Public Methods

        /// <summary>
        /// Splits only on '\n', so "a\nb" gives
        /// &lt;text&gt;&lt;line&gt;a&lt;/line&gt;&lt;line&gt;b&lt;/line&gt;&lt;/text&gt;, and text
        /// with "\r\n" keeps a trailing '\r' on each line. An empty string yields one empty line,
        /// and a null string throws. The element belongs to a throwaway document and is not
        /// appended to it, so callers that place it elsewhere must import it, as
        /// CreateDisclaimerData does.
        /// </summary>
        public XmlNode CreateLines(string importText)
        {
            XmlDocument lineDoc = new XmlDocument();

            XmlElement lines = lineDoc.CreateElement("text");

            string[] textarr = importText.Split("\n".ToCharArray());

            foreach (string s in textarr)
            {
                XmlElement line = lineDoc.CreateElement("line");
                line.AppendChild(lineDoc.CreateTextNode(s));
                lines.AppendChild(line);
            }

            return lines;
        }
        /// <summary>
        /// Lowercasing the invariant text gives "true" or "false" for a boolean setting, whatever
        /// the machine's culture.
        /// </summary>
        public string GetPrintMuscleValues()
        {
            return EvmeVioApplication.Instance.Printing.PrintMuscleDetails.ToString(System.Globalization.CultureInfo.InvariantCulture).ToLower();
        }
        public string GetPrintDataBlock()
        {
            return EvmeVioApplication.Instance.Printing.PrintDataBlock.ToString(System.Globalization.CultureInfo.InvariantCulture).ToLower();
        }

        public string GetPrintTitlePage()
        {
            return EvmeVioApplication.Instance.Printing.PrintTitlePage.ToString(System.Globalization.CultureInfo.InvariantCulture).ToLower();
        }

        public XmlNode GetCustomerDisclaimer()
        {
            bool active = EvmeVioApplication.Instance.Printing.PrintCustomerDisclaimer;
            PrintingDisclaimerConfiguration disclaimer = EvmeVioApplication.Instance.Printing.CustomerDisclaimer;

            return CreateDisclaimerData(active, disclaimer);
        }

        public XmlNode GetAnamnesisDisclaimer()
        {
            bool active = EvmeVioApplication.Instance.Printing.PrintAnamnesisDisclaimer;
            PrintingDisclaimerConfiguration disclaimer = EvmeVioApplication.Instance.Printing.AnamnesisDisclaimer;

            return CreateDisclaimerData(active, disclaimer);
        }

        /// <summary>
        /// An inactive disclaimer is only &lt;disclaimer active="false"/&gt;, with no children.
        /// When it is active, block1 and block2 are both written, and block2's own active attribute
        /// is the only sign that it is off, so the layout must check it. Null headlines or texts
        /// become empty headlines and a single empty line.
        /// </summary>
        private XmlNode CreateDisclaimerData(bool active, PrintingDisclaimerConfiguration data)
        {
            XmlDocument document = new XmlDocument();

            XmlElement xmlElement = document.CreateElement("disclaimer");
            xmlElement.SetAttribute("active", active.ToString().ToLower());

            if (!active)
            {
                return xmlElement;
            }

            // block 1
            XmlElement xmlSub = document.CreateElement("block1");
            xmlElement.AppendChild(xmlSub);

            xmlSub.SetAttribute("signCustomer", data.SignCustomer1.ToString().ToLower());
            xmlSub.SetAttribute("signUser", data.SignUser1.ToString().ToLower());

            XmlElement xmlHeadline = document.CreateElement("headline");
            xmlHeadline.AppendChild(document.CreateTextNode(data.Headline1 ?? string.Empty));
            xmlSub.AppendChild(xmlHeadline);

            // ImportNode copies the line elements into this document, because appending a node
            // from another document directly would throw.
            xmlSub.AppendChild(document.ImportNode(CreateLines(data.Text1 ?? string.Empty), true));

            // block 2
            xmlSub = document.CreateElement("block2");
            xmlElement.AppendChild(xmlSub);

            xmlSub.SetAttribute("active", data.Active2.ToString().ToLower());
            xmlSub.SetAttribute("signCustomer", data.SignCustomer2.ToString().ToLower());
            xmlSub.SetAttribute("signUser", data.SignUser2.ToString().ToLower());

            xmlHeadline = document.CreateElement("headline");
            xmlHeadline.AppendChild(document.CreateTextNode(data.Headline2 ?? string.Empty));
            xmlSub.AppendChild(xmlHeadline);

            xmlSub.AppendChild(document.ImportNode(CreateLines(data.Text2 ?? string.Empty), true));

            return xmlElement;
        }

        /// <summary>
        /// Falls back to Helvetica when no default font is configured, whether the setting is empty
        /// or null.
        /// </summary>
        public string GetFontName()
        {
            PrintingUserConfiguration userSettings = PrintManager.GetConfiguration();
            if (string.IsNullOrEmpty(userSettings.DefaultFont))
            {
                return "Helvetica";
            }
            else
            {
                return userSettings.DefaultFont;
            }
        }

        /// <summary>
        /// Returns the same text as GetPrintDataBlock, and PrintTitlePage below matches
        /// GetPrintTitlePage in the same way.
        /// </summary>
        public string PrintDataBlock()
        {
            return EvmeVioApplication.Instance.Printing.PrintDataBlock.ToString(System.Globalization.CultureInfo.InvariantCulture).ToLower();
        }
        public string PrintTitlePage()
        {
            return EvmeVioApplication.Instance.Printing.PrintTitlePage.ToString(System.Globalization.CultureInfo.InvariantCulture).ToLower();
        }

        #endregion Public Methods
    }
}
